/*
 * Names four in-app purchase engagement types with explicit integer values zero to three.
 */
using UnityEngine;

public enum IAPEngagementType
{
					NONE = 0,
					OVERLAY = 1,
					END_CARD = 2,
					AUTOMATIC = 3
}
