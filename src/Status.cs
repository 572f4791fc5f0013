/*
 * Serializable enum of fifteen button and ground choices, starting at Play_quick_match.
 */
using System;

[System.Serializable]
public enum Status{Play_quick_match , Play_tounament, Quick_Match,Tournament,
			Back,New_tounament, MoreGames, Rating, Setting,
			Helps , AdFree, Ground_1, Ground_2, Ground_3, Ground_4}
