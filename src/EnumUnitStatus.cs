using System;
using UnityScript.Lang;

[Serializable]
public enum EnumUnitStatus
{
    attack,
    defeat,
    inactive
}
