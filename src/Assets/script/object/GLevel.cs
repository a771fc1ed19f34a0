/*
 * Serializable enum of seven stages; endLevel comes last, with value 6.
 */
using System;

[System.Serializable]
public enum GLevel{
dayCloud,
daySea,
night,
lateNight,
forest,
winter,
endLevel,
}
