/*
 * Names nine screen regions: three vertical bands, then six left/right combinations.
 */
using UnityEngine;

public enum TouchPosition
{
	Top,
	Middle,
	Bottom,

	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
}
