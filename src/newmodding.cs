/*
 * A click turns off bikeselect.custombikecolor and sets go. On the next Update, the bikeselect
 * flag that matches this object's name is set and go is cleared, so each click sets a flag only
 * once.
 */
using UnityEngine;

public class newmodding : MonoBehaviour {
		
	public  bool go = false;	

	public virtual void  OnMouseDown ()
	{
		bikeselect.custombikecolor = false;
		go = true;
	}
	public virtual void  Update ()
	{
		
		if (go)
		{	                  
            if (gameObject.name == "newmodingexatmisi")
			bikeselect.newmodingexatmisi = true;

            else
			if (gameObject.name == "newmodingzanta")
			bikeselect.newmodingzanta = true;

            else
			if (gameObject.name == "newmodinglaspotiras")
			bikeselect.newmodinglaspotiras = true;

            else
			if (gameObject.name == "newmodingfotaempros")
			bikeselect.newmodingfotaempros = true;

            else
			if (gameObject.name == "newmodingglx")
			bikeselect.newmodingglx = true;

            else
			if (gameObject.name == "ftiaksimo")
            bikeselect.ftiaksimo = true;
         	// This line is outside the name checks, so go is cleared even when no name matches.
         	go = false;
			
		}
	
	}
	
}
