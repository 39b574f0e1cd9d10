/*
 * Declares a two-value enum choosing a Dynamic or Static shadowmap mode.
 */
using UnityEngine;

public enum LightShaftsShadowmapMode {Dynamic, Static}
