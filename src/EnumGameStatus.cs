/*
 * Serializable enumeration of six game states, from loading through resumeGame.
 */
using System;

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
