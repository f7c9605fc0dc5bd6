/*
 * Serializable enumeration of the three factions a side can belong to.
 */
using System;

[Serializable]
public enum EnumFaction
{
    orionAlliance,
    zamorianEmpire,
    machineLegion
}
