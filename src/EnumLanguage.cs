using System;
using UnityScript.Lang;

[Serializable]
public enum EnumLanguage
{
    englishUS,
    portugueseBR
}
