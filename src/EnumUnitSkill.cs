/*
 * Serializable enumeration of unit skills, with none as the default value.
 */
using System;

[Serializable]
public enum EnumUnitSkill
{
    none,
    debuffATK,
    debuffDEF,
    heal,
    revive,
    remedy,
    buffATK,
    buffDEF
}
