/*
 * Shows a sequence of full-screen loading pictures that depends on the current mode, then loads
 * the scene whose index is in the static loadinglevel. Start takes the pictures from translation's
 * statics. Update starts loadinggame once. OnGUI draws whichever picture loadinggame last put in
 * loadingt.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class loading : MonoBehaviour
{
    public float native_width;
    public float native_height;
     public Texture loadingt;
    public Texture loadingtexture1p;
    public Texture loadingtexture2p;
    public Texture loadingtexture3p;

    public Texture loadingtexture1c;
    public Texture loadingtexture2c;
    
    public Texture loadingtexture1e;
    public Texture loadingtexture2e;

    public Texture loadingtexture1b;
    public Texture loadingtexture2b;


      /// <summary>
      /// Static, so its value is set before this scene loads and is read only when loadinggame
      /// ends.
      /// </summary>
      public static int loadinglevel;
      public bool loadingstarted;

    /// <summary>
    /// 800 by 450 is the layout size that OnGUI scales to the real screen.
    /// </summary>
    public loading ()
    {
        native_width = 800;
        native_height = 450;
    }

    public virtual void  Start ()
    {

        loadingtexture1p = translation.loading_p1;
        loadingtexture2p = translation.loading_p2;
        loadingtexture3p = translation.loading_p3;

        loadingtexture1c = translation.loading_cop1;
        loadingtexture2c = translation.loading_cop1;

        loadingtexture1e = translation.loading_e1;
        loadingtexture2e = translation.loading_e2;
       
      
            
    }
    
        
    public virtual void  Update ()
    {

       // Update starts the coroutine once; it loads the level when its pictures are done.
       if (false == loadingstarted) {
           loadingstarted = true;
           StartCoroutine (loadinggame());
       }


    }
    /// <summary>
    /// Practice mode shows two pictures for two seconds each, then shows the third and loads at
    /// once, 4 seconds in all. Cop mode and the default mode each show two pictures over 5 seconds.
    /// </summary>
    public virtual IEnumerator loadinggame()
    {
        if (Driving.practice)
        {

    
                loadingt = loadingtexture1p;
                
                yield return new WaitForSeconds (2);
                
                loadingt = loadingtexture2p;
                
                yield return new WaitForSeconds (2);

                loadingt = loadingtexture3p;
        }
            
            else
                if (Driving.copmode)
            {
                loadingt = this.loadingtexture1c;

                yield return new WaitForSeconds(2);

                loadingt = this.loadingtexture2c;

                yield return new WaitForSeconds(3);
            }
            else
            {
                loadingt = this.loadingtexture1e;

                yield return new WaitForSeconds(2);

                loadingt = this.loadingtexture2e;

                yield return new WaitForSeconds(3);
            }

                
           
            

                

        // Loads by build index; the loading picture stays on screen until the new scene replaces
        // it.
        Application.LoadLevel(loadinglevel);


    }
    
    
    public virtual void  OnGUI ()
    {

        // On a 1280 by 720 screen, both scales are 1.6, so the 800 by 450 rect below fills the
        // whole screen.
        var widthscale = Screen.width / native_width;
        var heightscale = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (widthscale, heightscale, 1));
        var rect = new Rect (0.0f, 0.0f, 800, 450);
        // Hardcode the x,y,w,h
        // Update starts loadinggame before the first OnGUI, so loadingt is already set here.
        // true blends the texture with the objects behind it.
        GUI.DrawTexture (rect, loadingt, ScaleMode.StretchToFill, true);
        
        
    }
}
