/*
 * Serializable enumeration of four panel face values, one per close state.
 */
using System;

[Serializable]
public enum EnumPainelFace
{
    frontalClose,
    centralClose,
    backClose,
    hackerClose
}
