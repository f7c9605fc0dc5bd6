/*
 * Serializable enumeration of three unit states: attack, defeat and inactive.
 */
using System;

[Serializable]
public enum EnumUnitStatus
{
    attack,
    defeat,
    inactive
}
