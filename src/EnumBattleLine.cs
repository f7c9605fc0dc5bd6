/*
 * Serializable enumeration of four battle line positions: front, center, back, hacker.
 */
using System;

[Serializable]
public enum EnumBattleLine
{
    front,
    center,
    back,
    hacker
}
