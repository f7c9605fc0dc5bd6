/*
 * Serializable enumeration naming the nine selectable captains as distinct values.
 */
using System;

[Serializable]
public enum EnumCaptain
{
    landford,
    claus,
    kalya,
    alpha,
    dlinia,
    omega,
    bork,
    lethal,
    zark
}
