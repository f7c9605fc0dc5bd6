using System;
using UnityScript.Lang;

[Serializable]
public enum EnumBattleLine
{
    front,
    center,
    back,
    hacker
}
