using System;
using UnityScript.Lang;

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
