/*
 * Nine position values numbered 0 to 8: three rows, then the left and right of each row.
 */
using UnityEngine;


public enum TouchPosition{
		Top = 0,
		Middle = 1,
		Bottom = 2,
		TopLeft = 3,
		TopRight = 4,
		MiddleLeft = 5,
		MiddleRight = 6,
		BottomLeft = 7,
		BottomRight = 8
}
