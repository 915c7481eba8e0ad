/*
 * Enumerates axis combinations and the transform properties position, rotation and scale.
 */
using UnityEngine;

public enum Direction
{
	X,
	Y,
	Z,
	XY,
	YZ,
	XZ,
	XYZ
}

public enum TransformProperty
{
	POSITION,
	ROTATION,
	SCALE
}
