/*
 * Each frame, turns four wheel transforms from the rigidbody's z velocity, and sets Driving.cophit
 * on any trigger entry.
 */
using UnityEngine;

public class skodawheels : MonoBehaviour {

		public Transform[] wheels; 	
		
		public virtual void  Start (){
		
			
		}
		public virtual void  Update (){   
		// A z speed of 10 turns each wheel -5 degrees about x per frame.
		wheels[0].Rotate(-rigidbody.velocity.z/2,0,0);
         wheels[1].Rotate(-rigidbody.velocity.z/2,0,0);
          wheels[2].Rotate(-rigidbody.velocity.z/2,0,0);
           wheels[3].Rotate(-rigidbody.velocity.z/2,0,0);
           
		}
	
		
		
	
		public virtual void  OnTriggerEnter (){
			Driving.cophit = true;
			}
	
}
