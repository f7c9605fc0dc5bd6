using System;
using UnityScript.Lang;

[Serializable]
public enum EnumPainelFace
{
    frontalClose,
    centralClose,
    backClose,
    hackerClose
}
