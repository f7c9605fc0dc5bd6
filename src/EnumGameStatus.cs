using System;
using UnityScript.Lang;

[Serializable]
public enum EnumGameStatus
{
    loading,
    menuScreen,
    battle,
    pause,
    battleOver,
    resumeGame
}
