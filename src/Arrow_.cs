/*
 * Declares a serializable four-value enum: next_player, back_player, next_oplayer, back_oplayer.
 */
using System;

[System.Serializable]
public enum Arrow_ { next_player, back_player, next_oplayer,back_oplayer } 
