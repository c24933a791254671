using UnityEngine;
using System.Collections;

/// <summary>
/// Waits for the intro animation to finish, then loads the next scene in build order.
/// </summary>
public class intro : MonoBehaviour {
	public AnimationClip animlenght;
	// Use this for initialization
	public virtual IEnumerator  Start (){
		// animlenght must be assigned, or Start fails before the next scene loads.
		yield return new WaitForSeconds (animlenght.length);
		Debug.Log("done");

		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
}
