/*
 * Serializable two-state enum: OnUp is 0, OnDown is 1.
 */
using System;

[System.Serializable]
public enum ButtonStat{
OnUp,
OnDown,
}
