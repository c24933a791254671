using UnityEngine;

/// <summary>
/// Renames this object after the current language index (0, 1 or 2).
/// </summary>
public class langindef : MonoBehaviour {

	// Use this for initialization
	public virtual void  Start (){
		// Any other index keeps the name set in the scene.
		if ((translation.bn == 0))
            gameObject.name = "English";

        else
		if ((translation.bn == 1))
            gameObject.name = "Greek";

        else
		if ((translation.bn == 2))
            gameObject.name = "Thai";
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
}
