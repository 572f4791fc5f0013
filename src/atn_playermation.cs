/*
 * Serializable enum of three values: ddefault, player_in and player_out.
 */
using System;

[System.Serializable]
public enum atn_playermation { ddefault, player_in, player_out }
