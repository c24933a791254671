using UnityEngine;

/// <summary>
/// Keeps this on-screen object's rotation Y component at 0 every frame.
/// </summary>
public class onscreenguis : MonoBehaviour {
public Material colormat;
		// Use this for initialization
		public virtual void  Start (){
	
		}
	
		// Update is called once per frame
		public virtual void  Update (){
			// Vector3.left.y is 0, so this writes 0 into the quaternion's y component, not an
			// angle.
			var rotation = transform.rotation;
			rotation.y = Vector3.left.y;
			transform.rotation = rotation;
        }
	
}
