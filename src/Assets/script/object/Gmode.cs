/*
 * Serializable enum of eleven game-flow modes, numbered from zero upward.
 */
using System;

[System.Serializable]
public enum Gmode{
ready,
	go,
	play,
	blockHit,
	itemDel,
	NewItem,
	gameOver,
	gameRetry,
	loading,
	goalin,
	tryAgain,
}
