/*
 * A click plays audioscrew through the audio source on cam, then stores 0 to 3 in
 * bikeselect.eksatmisi, chosen by the exact name of the clicked object; any other name leaves it
 * unchanged.
 */
using UnityEngine;

public class eksatmisiselect : MonoBehaviour {
	
	public AudioClip audioscrew;
	public GameObject cam;

	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	public virtual void  OnMouseDown (){
			cam.audio.PlayOneShot(audioscrew);
        if (gameObject.name == "eksatmisi")
        bikeselect.eksatmisi = 0;
        
        if (gameObject.name == "eksatmisi1")
        bikeselect.eksatmisi = 1;
        
        if (gameObject.name == "eksatmisi2")
        bikeselect.eksatmisi = 2;
        
        if (gameObject.name == "eksatmisi3")
        bikeselect.eksatmisi = 3;
	}
}
