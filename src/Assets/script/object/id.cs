/*
 * Serializable enum of three members, each name ending in an underscore.
 */
using System;

[System.Serializable]
public enum id{
bgm_,
fx_,
end_,
}
