using UnityEngine;

/// <summary>
/// Turns this camera smoothly toward target every frame; with no target it stays as it is.
/// </summary>
public class SmoothLookAt : MonoBehaviour {

	public static Transform target;
	public float damping = 6.0f;

	public virtual void  LateUpdate (){
		if (target != null) {
			var rotation = Quaternion.LookRotation(target.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
		}
	}
}
