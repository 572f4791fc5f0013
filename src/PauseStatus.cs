/*
 * Names the actions that a pause-screen button's btn field can select.
 */
using System;

[System.Serializable]
public enum PauseStatus{ Resume, Pause, Mainmenu , Next, Replay, Next_half }
