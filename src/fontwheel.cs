using UnityEngine;

public class fontwheel : MonoBehaviour {

		/// <summary>
		/// Starts true and is only ever set false here, never back to true.
		/// </summary>
		public static bool rodasikomeni = true;
		// Use this for initialization
		public virtual void  Start (){
	
		}
	
		// Update is called once per frame
		public virtual void  Update (){
	

		}

	/// <summary>
	/// Only contact with a collider tagged "ground" clears the flag.
	/// </summary>
	public virtual void  OnTriggerEnter ( Collider coll  ){

		
			if (coll.gameObject.tag == "ground")
		
				rodasikomeni = false;
	
	
		}
}
