/*
 * Plays one of five music clips on this object's audio source and moves on through them in a loop.
 * Each time a track starts, a label slides in from the left. Start reads the saved volume and
 * picks a starting track. Update keeps the volume applied. When playmusic clears playnow, Update
 * moves tracknumb on through audch and starts playmusic again. A volume of zero stops playback.
 * Clicking the object opens a web page.
 */
using UnityEngine;
using System.Collections;

public class musicplayer : MonoBehaviour {
    public float native_width ;
    public float native_height;
    public GUIStyle songstyle;
    public GUIStyle authorstyle;



    public float trackindex;
    public float tracknumb;
    public static bool playnow = false;
    public bool showsong;

    public AudioClip track1;
    public AudioClip track2;
    public AudioClip track3;
    public AudioClip track4;
    public AudioClip track5;

    public string songname;
    public string author;
    public static float audiovolumesongs;

    public int animatepos;
		              
	
	public musicplayer() {
		native_width = 800;
		native_height = 450;
	}
	
	public virtual void  Awake (){
	
	}
	
	public virtual void startplaying () {
		
		
	}
	
	// Use this for initialization
	public virtual void  Start (){
	
		if (! PlayerPrefs.HasKey("musicvolume")) {
			PlayerPrefs.SetFloat ("musicvolume",0.4f);
			PlayerPrefs.Save ();
		}
		
	    // The saved volume defaults to 0.4 on the first run and is shared through the static
	    // audiovolumesongs.
	    musicplayer.audiovolumesongs = PlayerPrefs.GetFloat ("musicvolume");


            if (audiovolumesongs == 0)
                this.audio.clip = null;

            else
            {
                trackindex = Random.Range(0, 0.4f);

                // Rounds trackindex down to a 0.1 step. For example, 0.27 minus its remainder of
                // about 0.07 gives about 0.2. playmusic then tests this value against each exact
                // step.
                tracknumb = (trackindex - (trackindex % 0.1f));
                                    
                playnow = true; 
                // The string form is used so that StopCoroutine("playmusic") in Update can stop
                // it.
                StartCoroutine ("playmusic");
            }
           
	}
	
	
	// Update is called once per frame
	public virtual void  Update (){
	    this.audio.volume = audiovolumesongs;

            // Zero volume clears the clip and stops playback. Until the volume is raised, no new
            // track starts.
            if(audiovolumesongs==0)
            {
                playnow = false; 
                this.audio.clip = null;
                StopCoroutine ("playmusic");
            }
            else
	if (false == playnow) {

            // audch changes tracknumb before its first yield, so the new value is already set when
            // playmusic starts on the next line. A value of 0.4 or more wraps back to 0.
            StartCoroutine(audch());
            playnow = true; 
            StartCoroutine ("playmusic");
		}

	}
	public virtual IEnumerator   audch (){
		if (tracknumb>=0.4f){
			tracknumb=0;
					yield return new WaitForSeconds(1);
					}		
		else
		{
		tracknumb+=0.1f;
	yield return new WaitForSeconds(1);
		}
	}
		
	
	
	
		
    /// <summary>
    /// Plays the clip whose step equals tracknumb, waits for the length of the clip, then clears
    /// playnow so that Update moves to the next track.
    /// </summary>
    public virtual IEnumerator playmusic()
    {
        if (tracknumb == 0)
        {
            this.audio.clip = track1;
            this.audio.Play();
            this.songname = this.audio.clip.name;
            StartCoroutine(showsonggui());

            yield return new WaitForSeconds(this.audio.clip.length);
            playnow = false; 
        }

        if (tracknumb == 0.1f)
        {

            this.audio.clip = track2;
            this.audio.Play();
            this.songname = this.audio.clip.name;
            StartCoroutine(showsonggui());

            yield return new WaitForSeconds(this.audio.clip.length);
            playnow = false; 
        }

        if (tracknumb == 0.2f)
        {
            this.audio.clip = track3;
            this.audio.Play();
            this.songname = this.audio.clip.name;
            StartCoroutine(showsonggui());

            yield return new WaitForSeconds(this.audio.clip.length);
            playnow = false;
        }

        if (tracknumb == 0.3f)
        {
            this.audio.clip = track4;
            this.audio.Play();
            this.songname = this.audio.clip.name;
            StartCoroutine(showsonggui());

            yield return new WaitForSeconds(this.audio.clip.length);
            playnow = false;
        }

        if (tracknumb == 0.4f)
        {

            this.audio.clip = track5;
            this.audio.Play();
            this.songname = this.audio.clip.name;
            StartCoroutine(showsonggui());

            yield return new WaitForSeconds(this.audio.clip.length);
            playnow = false;
        }


    }

    public virtual IEnumerator animatemusicshow() 
    {
        // Slides in by 25 per frame: -289 reaches 11 after 12 frames. It stays for 4 seconds, then
        // goes back to -289 in 12 frames, just past the left edge of the 288-wide label.
        animatepos = -289;
                
        while (animatepos < 0) {
            animatepos+=25;
                  
                    
					yield return null;
                }
                
                yield return new WaitForSeconds (4);
                
                while (animatepos > -289) {
                    animatepos-=25;
					yield return null;
                }
		
    }

    public virtual IEnumerator showsonggui() 
    {
		showsong = true;

        // showsong stays true for the whole slide in, pause and slide out.
        yield return StartCoroutine (animatemusicshow());
		
		showsong = false;		
    }
	
	public virtual void  OnGUI ()
	{
		// Scales the 800 by 450 layout to the screen. For example, 1600 by 900 gives 2 on both
		// axes.
		var widthscale = Screen.width / native_width;
		var heightscale = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (widthscale, heightscale, 1));
        if (showsong)
        {

            GUI.Label(new Rect(animatepos, 55, 288, 66), songname, songstyle);
            GUI.Label(new Rect(animatepos, 55, 288, 66), author, authorstyle);
        }


    }
    public virtual void OnMouseDown() 
    {
		Application.OpenURL("https://soundcloud.com/example-artist/");
	
	}


}
