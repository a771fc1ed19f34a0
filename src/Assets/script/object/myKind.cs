/*
 * Serializable two-member enum: ready_ is 0, go_ is 1.
 */
using System;

[System.Serializable]
public enum myKind{
ready_,
go_,
}
