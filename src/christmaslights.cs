/*
 * Cycles the attached light through red, green, blue, yellow and then clear, one second per step,
 * and starts the cycle again once it ends.
 */
using UnityEngine;
using System.Collections;

public class christmaslights : MonoBehaviour {
	public bool lighting;
	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// lighting lets only one lights1 run at a time; lights1 clears it as its last step, so the
		// next Update starts a fresh cycle.
		if (false == lighting) {
			lighting = true;
			StartCoroutine(lights1());
		}
	}
	
	public virtual IEnumerator  lights1 (){
		yield return new WaitForSeconds (1);
		light.color = Color.red;
		yield return new WaitForSeconds (1);
		light.color = Color.green;
		yield return new WaitForSeconds (1);
		light.color = Color.blue;
		yield return new WaitForSeconds (1);
		light.color = Color.yellow;
		yield return new WaitForSeconds (1);
		light.color = Color.clear;
		lighting = false;
	}
	
}
