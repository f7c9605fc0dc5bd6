/*
 * Serializable enumeration of the two supported interface languages and regions.
 */
using System;

[Serializable]
public enum EnumLanguage
{
    englishUS,
    portugueseBR
}
