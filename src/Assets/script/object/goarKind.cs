/*
 * Serializable enum of four kinds, numbered from one rather than zero.
 */
using System;

[System.Serializable]
public enum goarKind{
/// <summary>
/// Starting at 1 gives Back 2, Stay 3 and None 4, so the default value 0 matches no member.
/// </summary>
Front = 1,
Back,
	Stay,
	None,
}
