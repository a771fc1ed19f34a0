/*
 * Serializable enum of thirteen modes for running, jumps, swings, slides, deaths and endings.
 */
using System;

[System.Serializable]
public enum pmode{
run,
	jumpUp,
	jumpDown,
	swing,
	swingDown,
	slide,
	dieFall,
	dieHit,
	ready,
	reset,
	ending_run,
	ending_slow,
	goalin_laugh,
}
