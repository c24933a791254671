using UnityEngine;

/// <summary>
/// The ride's shared state: the killer, the rider view, the camera and the riding modes.
/// </summary>
public class Driving : MonoBehaviour {

	public static Transform killerobj, riderlook;
	public static Camera maincamera;
	public static bool practice = false, copmode = false, cophit = false;
}
