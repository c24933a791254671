/*
 * Each frame, copies the static suspension, throttle and brake values into the bike's joints, rear
 * wheel and wheel collider. The values are static, so any other script can set them and this
 * Update applies them on the next frame. The rear hinge spring is set every frame. The front drive
 * spring is set only for bike types 0 and 1.
 */
using UnityEngine;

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
	
	public virtual void  Update (){
		// JointSpring is a struct, so it has to be read, changed and written back for the hinge to
		// take the new value; the zDrive blocks below follow the same pattern.
		var spring = this.soustapisoobj.hingeJoint.spring;
		spring.spring = ftiaksimoscript.soustapiso;	
		this.soustapisoobj.hingeJoint.spring = spring;

   
		// Bike type 2 leaves the front ConfigurableJoint drive as it is.
		if (bikeselect.bikeint == 2) {
		
		 }
		else if (bikeselect.bikeint == 0) {

		// A front value of 0 falls back to a spring of 19. For example, soustampros 0 gives 19,
		// and 35 gives 35.
		if (ftiaksimoscript.soustampros==0){
			var p = ((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive;
			p.positionSpring = 19;
			((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive = p;}

			else {
			var p3 = ((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive;
			p3.positionSpring = ftiaksimoscript.soustampros;
			((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive = p3;}
			
			
			}
			
				
			else if (bikeselect.bikeint == 1) {
			
		if (ftiaksimoscript.soustampros==0){
			var p4 = ((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive;
			p4.positionSpring = 19;
			((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive = p4;}

			else {
			var p6 = ((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive;
			p6.positionSpring = ftiaksimoscript.soustampros;
			((ConfigurableJoint)this.soustamprosobj.GetComponent(typeof(ConfigurableJoint))).zDrive = p6;}
			
				
				
				
				
				}
		// Each frame that go is set, the wheel turns gkazi degrees about the negative x axis, so
		// the turn speed depends on frame rate.
		if (ftiaksimoscript.go)
			this.rodarotation.Rotate (-Vector3.right * ftiaksimoscript.gkazi);
 
		// brakeTorque changes only while stop is true; when stop goes false it keeps the last
		// value.
		if (ftiaksimoscript.stop){
			var wheel = (WheelCollider)this.rodaobj.GetComponent(typeof(WheelCollider));
			wheel.brakeTorque = ftiaksimoscript.freno;}
	}
	
}
