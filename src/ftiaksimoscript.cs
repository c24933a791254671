using UnityEngine;

/// <summary>
/// Pushes the static tuning values (suspension, brake, throttle) onto the bike's joints and wheel
/// every frame.
/// </summary>
public class ftiaksimoscript : MonoBehaviour {

	public static int maxspeed = 0;// o megisos taxythtas gia ton kwdika antitroxilias
	public int gears = 1;
	public static float soustapiso = 0, soustampros = 0, freno = 0 , gkazi = 0; // oi times twn spirwn ths anartisis
	public static bool go = false, stop = false;
	public GameObject soustapisoobj, soustamprosobj;
	public Transform rodarotation;
	public GameObject rodaobj;
	public float rodarpm;

	// Use this for initialization
	public virtual void  Start (){
	

	}
	
	public virtual void FixedUpdate (){

	}
	
	/// <summary>
	/// The rear spring is set for every bike, while the front spring is set only for bikes 0 and 1.
	/// </summary>
	public virtual void  Update (){
		var b = ftiaksimoscript.soustapiso;
		// The spring is a struct copy, so it must be written back to the hinge joint for the
		// change to take hold.
		var g = this.soustapisoobj.hingeJoint.spring;
		g.spring = b;	
		this.soustapisoobj.hingeJoint.spring = g;

   
		if (bikeselect.bikeint == 2) {
		
		 }
		else if (bikeselect.bikeint == 0) {

		// A front value of 0 means untuned; 19 is used as the default spring strength instead.
		if (ftiaksimoscript.soustampros==0){
			var h = 19;
			// zDrive is a struct copy and only takes effect once assigned back to the joint.
			var p = ((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive;
			p.positionSpring = h;
			((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive = p;}

			else {
			var p2 = ftiaksimoscript.soustampros;
			var p3 = ((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive;
			p3.positionSpring = p2;
			((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive = p3;}
			
			
			}
			
				
			else if (bikeselect.bikeint == 1) {
			
		if (ftiaksimoscript.soustampros==0){
			var h2 = 19;
			var p4 = ((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive;
			p4.positionSpring = h2;
			((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive = p4;}

			else {
			var p5 = ftiaksimoscript.soustampros;
			var p6 = ((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive;
			p6.positionSpring = p5;
			((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive = p6;}
			
				
				
				
				
				}
		// Throttle spins the wheel transform by gkazi degrees per frame, so the turning speed
		// depends on frame rate.
		if (ftiaksimoscript.go)
			this.rodarotation.Rotate (-Vector3.right * ftiaksimoscript.gkazi);
 
		// Brake torque is only written while stop is true; releasing stop leaves the last torque
		// in place.
		if (ftiaksimoscript.stop){
			var h3 = ftiaksimoscript.freno;
			var c = (WheelCollider)this.rodaobj.GetComponent(typeof(WheelCollider));
			c.brakeTorque = h3;}
	}
	
}
