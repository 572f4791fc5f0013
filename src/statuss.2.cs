using System;

[System.Serializable]
public enum statuss{ Resume, Pause, Mainmenu , Next, Replay, Next_half }
