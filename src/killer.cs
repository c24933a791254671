/*
 * On Awake, spawns one of four bike prefabs chosen by the static bikeint, all at the same x and z.
 * It also gives this object, riderlook and maincamera to Driving's static fields. Any bikeint
 * other than 0 to 3 spawns nothing. Anything that enters this object's trigger is destroyed.
 */
using UnityEngine;

public class killer : MonoBehaviour {


	
	public Transform bike1,bike2,bike3,bike4; // ta spawned model mas
	public Transform riderlook; //gia na fainetai seboritika
	public Camera maincamera;
	public static int bikeint= 0;
	// Use this for initialization
	public virtual void  Awake (){
		// Bike 0 sits higher and is tipped 270 degrees about x; the other three share one position
		// and one rotation.
		if (bikeint == 0) {
			var xup1 = new Vector3 (1038.641f, 0.4847132f, 957.6158f);
			var rot1 = Quaternion.Euler (new Vector3 (270, 180, 0)); 
			// These statics are set before Instantiate, so they are already in place when the new
			// bike's scripts run their Awake.
			Driving.killerobj = transform;
			Driving.riderlook = riderlook;
			Driving.maincamera = maincamera;
				Instantiate (bike1, xup1, rot1);}
		else
		if (bikeint == 1) {
			var xup2 = new Vector3 (1038.641f, -0.9243259f, 957.6158f);
			
			var rot2 = Quaternion.Euler (new Vector3 (0, 180, 0)); 
			
			Driving.killerobj = transform;
			Driving.riderlook = riderlook;
			Driving.maincamera = maincamera;
				Instantiate (bike2, xup2, rot2);
		}
		else if (bikeint == 2) {
			var xup3 = new Vector3 (1038.641f, -0.9243259f, 957.6158f);
	
		var rot3 = Quaternion.Euler (new Vector3 (0, 180, 0)); 
			
			Driving.killerobj = transform;
			Driving.riderlook = riderlook;
			Driving.maincamera = maincamera;
			Instantiate (bike3, xup3, rot3);}
			else if (bikeint == 3) {
			var xup4 = new Vector3 (1038.641f, -0.9243259f, 957.6158f);
	
		var rot4 = Quaternion.Euler (new Vector3 (0, 180, 0)); 
			
			Driving.killerobj = transform;
			Driving.riderlook = riderlook;
			Driving.maincamera = maincamera;
			Instantiate (bike4, xup4, rot4);}
	}

	public virtual void  OnTriggerEnter ( Collider other  ){



			Destroy (other.gameObject);
		
	}

}
