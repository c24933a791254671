using UnityEngine;

/// <summary>
/// Contains no logic.
/// </summary>
public class menucamera : MonoBehaviour {

	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
}
