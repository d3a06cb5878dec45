/*
 * Only two static flags; this class never sets or reads them itself.
 */
using UnityEngine;

public class SmoothFollowCs : MonoBehaviour {

	public static bool Isintro;
	public static bool Skiponceclicked;
}
