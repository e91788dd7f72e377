/*
 * Three serializable enums; two reserve zero for NAN, while OutputForceType's Linear takes zero
 * implicitly.
 */
using UnityEngine;

[System.Serializable]
public enum ScaleModeExtended
{
    NAN = 0,
    ScaleToFit = 1,
    ScaleToFill = 2
}

[System.Serializable]
public enum AspectRatioExtended
{
	NAN = 0,
	iPhone = 1,
	iPad = 2
}

[System.Serializable]
public enum OutputForceType
{
 Linear,
 Cubic,
 Exponential
}
