using System;
using UnityScript.Lang;

[Serializable]
public enum EnumFaction
{
    orionAlliance,
    zamorianEmpire,
    machineLegion
}
