using System;
using UnityEngine;
using UnityEngine.Rendering;

/// <summary>
/// A <see cref="VolumeParameter"/> that holds a <see cref="Gradient"/> value.
/// </summary>
[Serializable]
public class GradientParameter : VolumeParameter<Gradient>
{
}
