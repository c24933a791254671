/*
 * A click turns off bikeselect.custombikecolor and points SmoothLookAt at moding1.
 */
using UnityEngine;

public class modding : MonoBehaviour {



	public Camera  camera1;

	public Transform moding1;

	public virtual void  OnMouseDown ()
	{
		bikeselect.custombikecolor = false;
		
		SmoothLookAt.target = moding1;
		
	}
	
}
