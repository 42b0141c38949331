/*
 * Lists touch coordinate systems, screen and local, each in four units.
 */
using UnityEngine;

public enum TouchCoordSys
{
					SCREEN_PX = 0,
					/// <summary>
					/// Unnumbered members count up from SCREEN_PX, so LOCAL_INCH is 7.
					/// </summary>
					SCREEN_NORMALIZED,
					SCREEN_CM,
					SCREEN_INCH,
					LOCAL_PX,
					LOCAL_NORMALIZED,
					LOCAL_CM,
					LOCAL_INCH
}
