/*
 * Serializable enum of three setting entries: Times, Mode and Speaker.
 */
using System;

[System.Serializable]
 public enum _setting { Times, Mode, Speaker }
