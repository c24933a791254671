using UnityEngine;

/// <summary>
/// Sets a static flag when this part touches the ground.
/// </summary>
public class laspotcoll : MonoBehaviour {

		public static bool colls = false;
		// Use this for initialization
		public virtual void  Start (){
	
		}
	
		// Update is called once per frame
		public virtual void  Update (){
	
		}

	public virtual void  OnTriggerEnter ( Collider coll  ){
			if (coll.gameObject.tag == "ground") {
				
			// In practice mode ground contact is ignored and colls stays false.
			if (Driving.practice)
                return;
				
			// Nothing here resets colls, so it stays true after the first hit.
			colls = true;
				Debug.Log ("hit");
			}

	}
}
