/*
 * Draws a paged level-select grid for levels 31 to 60 and loads the chosen scene by its "level N"
 * name. counter picks the page: 1 shows levels 31–42, 2 shows 43–54 and 3 shows 55–60. The two
 * arrow buttons move counter around the range 1..3 and wrap at both ends. Each level after 31
 * unlocks once PlayerPrefs holds 1 under the previous level's key, so "level 41" unlocks 42. A
 * locked slot shows the locker texture instead of a button. A click sets the static
 * menuback.loadbar flag, which makes menuback's OnGUI draw a full-screen loading texture, plays
 * the click sound and calls Application.LoadLevel.
 */
using UnityEngine;

public class levelselectionenhance : MonoBehaviour {

/// <summary>
/// The skin needs at least three custom styles: index 0 styles the level buttons, 1 the right arrow
/// and 2 the left arrow. With fewer, the array indexing throws.
/// </summary>
public GUISkin mySkin;
	/// <summary>
	/// Screen size is read once in Start, and every rect is a fraction of it, so a later resolution
	/// change is not picked up.
	/// </summary>
	private float sw;
	private float sh;
	/// <summary>
	/// Drawn in a locked level's slot, in the same rect its button would use.
	/// </summary>
	public Texture locker;
	public Texture levelback;
	/// <summary>
	/// Played through this object's AudioSource, so the object must carry that component for a
	/// click to work.
	/// </summary>
	public AudioClip buttonclik;
	
	/// <summary>
	/// The current page, kept within 1..3 by the arrow buttons. Start sets it to 1, so any
	/// inspector value is replaced.
	/// </summary>
	public int counter;
	// Use this for initialization
	void Start () {
		sw = Screen.width;
		sh = Screen.height;
		counter=1;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		GUI.skin = mySkin;
		// The background covers the whole screen and is drawn first, so the buttons lie on top of
		// it.
		GUI.DrawTexture(new Rect(0,0,(sw),(sh)),levelback);
		
		//=============Buttons==================
		
		
		if(GUI.Button(new Rect(sw*0.80f,sh*0.45f,sw*0.1f,sh*0.15f),string.Empty,mySkin.customStyles[1]))
		{
			// The right arrow advances the page, and from 3 it wraps back to 1, giving 1→2→3→1.
			if(counter<3)
			{
				counter++;
			}
		
			else
			{
				counter=1;
			}
		}
		
		// The left arrow steps back, and from 1 it wraps to 3, giving 1→3→2→1.
		if(GUI.Button(new Rect(sw*0.009f,sh*0.45f,sw*0.1f,sh*0.15f),string.Empty,mySkin.customStyles[2]))
		{
			if(counter>1)
			{
				counter--;
			}	
			else
			{
				counter=3;
			}
		}
		
		// Only the current page's slots are drawn and tested in each OnGUI pass, so other pages'
		// buttons can't be clicked. Every page uses one grid: x at 0.18, 0.33, 0.48 and 0.63 of
		// the width, y at 0.2, 0.45 and 0.7 of the height, and each slot is 0.12 by 0.2 of the
		// screen.
		switch (counter)
		{
		case 1:
		// Level 31 is the first of this set and has no unlock check, so its button is always
		// clickable.
		if(GUI.Button(new Rect(sw*0.18f,sh*0.2f,sw*0.12f,sh*0.2f),"31",mySkin.customStyles[0]))
			{
			// Set before the load so the loading overlay is drawn. menuback's Start sets it back
			// to false when a scene with that component starts.
			menuback.loadbar=true;
			Application.LoadLevel("level 31");
			GetComponent<AudioSource>().PlayOneShot(buttonclik);
			}

	
		// A value of 1 under "level 31" unlocks 32. GetInt returns 0 for a key that was never
		// saved, so untouched levels stay locked.
		if((PlayerPrefs.GetInt("level 31"))==1){
		if(GUI.Button(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),"32",mySkin.customStyles[0]))
			{
			menuback.loadbar=true;
				
			Application.LoadLevel("level 32");
			GetComponent<AudioSource>().PlayOneShot(buttonclik);
			
		
			}
		}
		else{
		// In the locked case only a texture is drawn, and it takes no input.
		GUI.DrawTexture(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
		
}
	
		if((PlayerPrefs.GetInt("level 32"))==1){
		if(GUI.Button(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),"33",mySkin.customStyles[0]))
			
			{
			menuback.loadbar=true;
				
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
		Application.LoadLevel("level 33");
			
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
		}

		if((PlayerPrefs.GetInt("level 33"))==1){
		if(GUI.Button(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),"34",mySkin.customStyles[0]))
			
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 34");
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
		}
		

	
		// The second row starts here, at 0.45 of the screen height, reusing the same four x
		// positions.
		if((PlayerPrefs.GetInt("level 34"))==1){
		if(GUI.Button(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),"35",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 35");
		
				
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
	
		if((PlayerPrefs.GetInt("level 35"))==1){
		if(GUI.Button(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),"36",mySkin.customStyles[0]))
			{
				GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 36");
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
		}
	
		if((PlayerPrefs.GetInt("level 36"))==1){
		if(GUI.Button(new Rect(sw*0.48f,sh*0.45f,sw*0.12f,sh*0.2f),"37",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 37");
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.48f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
		}
		
		
	
		if((PlayerPrefs.GetInt("level 37"))==1){
		if(GUI.Button(new Rect(sw*0.63f,sh*0.45f,sw*0.12f,sh*0.2f),"38",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 38");
		
			}
		}else{
			GUI.DrawTexture(new Rect(sw*0.63f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
		}
	

	// The third and last row of page 1 sits at 0.7 of the height.
	if((PlayerPrefs.GetInt("level 38"))==1){
		if(GUI.Button(new Rect(sw*0.18f,sh*0.7f,sw*0.12f,sh*0.2f),"39",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 39");
		
			
				
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(sw*0.18f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	

	if((PlayerPrefs.GetInt("level 39"))==1){
		if(GUI.Button(new Rect(sw*0.33f,sh*0.7f,sw*0.12f,sh*0.2f),"40",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 40");
		
			
			}
		}else{
			GUI.DrawTexture(new Rect(sw*0.33f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
	
	if((PlayerPrefs.GetInt("level 40"))==1){
		if(GUI.Button(new Rect(sw*0.48f,sh*0.7f,sw*0.12f,sh*0.2f),"41",mySkin.customStyles[0]))
			{
			GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 41");
		
			
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.48f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
		}
	
		if((PlayerPrefs.GetInt("level 41"))==1){
		if(GUI.Button(new Rect(sw*0.63f,sh*0.7f,sw*0.12f,sh*0.2f),"42",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 42");
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.63f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
		}
		// Page 1 ends after its twelfth slot, level 42.
		break;
		
		case 2:
		
		// Page 2's first slot, level 43, is gated by the "level 42" key, so unlocking chains
		// across page boundaries just as it does within a page.
		if((PlayerPrefs.GetInt("level 42"))==1){
		if(GUI.Button(new Rect(sw*0.18f,sh*0.2f,sw*0.12f,sh*0.2f),"43",mySkin.customStyles[0]))
			{
			menuback.loadbar=true;
				GetComponent<AudioSource>().PlayOneShot(buttonclik);
			Application.LoadLevel("level 43");
		
			
					
			}
		
		}
		
		else
		{
			GUI.DrawTexture(new Rect(sw*0.18f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
		}
	
		if((PlayerPrefs.GetInt("level 43"))==1){
		if(GUI.Button(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),"44",mySkin.customStyles[0]))
			{
			menuback.loadbar=true;
				GetComponent<AudioSource>().PlayOneShot(buttonclik);
			Application.LoadLevel("level 44");
		
			}
		}
			else{
			GUI.DrawTexture(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
	if((PlayerPrefs.GetInt("level 44"))==1){
			if(GUI.Button(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),"45",mySkin.customStyles[0]))
			{
	
			GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 45");
			}
			}
			else{
			GUI.DrawTexture(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
		if((PlayerPrefs.GetInt("level 45"))==1){
		if(GUI.Button(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),"46",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 46");
		
			
			}
		}else{
			GUI.DrawTexture(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
		if((PlayerPrefs.GetInt("level 46"))==1){
		if(GUI.Button(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),"47",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				Application.LoadLevel("level 47");
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
				
		if((PlayerPrefs.GetInt("level 47"))==1){
		if(GUI.Button(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),"48",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 48");
		
			
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
		if((PlayerPrefs.GetInt("level 48"))==1){
		if(GUI.Button(new Rect(sw*0.48f,sh*0.45f,sw*0.12f,sh*0.2f),"49",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 49");
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.48f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
		if((PlayerPrefs.GetInt("level 49"))==1){
		if(GUI.Button(new Rect(sw*0.63f,sh*0.45f,sw*0.12f,sh*0.2f),"50",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 50");
		
			}
		}else{
			GUI.DrawTexture(new Rect(sw*0.63f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	

	if((PlayerPrefs.GetInt("level 50"))==1){
		if(GUI.Button(new Rect(sw*0.18f,sh*0.7f,sw*0.12f,sh*0.2f),"51",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 51");
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.18f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
				
		if((PlayerPrefs.GetInt("level 51"))==1){
		if(GUI.Button(new Rect(sw*0.33f,sh*0.7f,sw*0.12f,sh*0.2f),"52",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 52");
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.33f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
		if((PlayerPrefs.GetInt("level 52"))==1){
		if(GUI.Button(new Rect(sw*0.48f,sh*0.7f,sw*0.12f,sh*0.2f),"53",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 53");
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.48f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	if((PlayerPrefs.GetInt("level 53"))==1){
		if(GUI.Button(new Rect(sw*0.63f,sh*0.7f,sw*0.12f,sh*0.2f),"54",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 54");
		
				
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.63f,sh*0.7f,sw*0.12f,sh*0.2f),locker);
			
		}
		break;
		
		// Page 3 holds only six levels, 55 to 60. They fill the first row and the left half of the
		// second, and the other six grid positions stay empty.
		case 3:
	
		if((PlayerPrefs.GetInt("level 54"))==1){
		if(GUI.Button(new Rect(sw*0.18f,sh*0.2f,sw*0.12f,sh*0.2f),"55",mySkin.customStyles[0]))
			{
			menuback.loadbar=true;
				GetComponent<AudioSource>().PlayOneShot(buttonclik);
			Application.LoadLevel("level 55");
		
				
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.18f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
		}
	
	if((PlayerPrefs.GetInt("level 55"))==1){
			if(GUI.Button(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),"56",mySkin.customStyles[0]))
			{
			menuback.loadbar=true;
				GetComponent<AudioSource>().PlayOneShot(buttonclik);
			Application.LoadLevel("level 56");
	
		
			}
	
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.33f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
	if((PlayerPrefs.GetInt("level 56"))==1){
		if(GUI.Button(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),"57",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 57");
		
			}
		}
		else{
			GUI.DrawTexture(new Rect(sw*0.48f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
		if((PlayerPrefs.GetInt("level 57"))==1){
		if(GUI.Button(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),"58",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 58");
		
			}
		}else{
			GUI.DrawTexture(new Rect(sw*0.63f,sh*0.2f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
		if((PlayerPrefs.GetInt("level 58"))==1){
		if(GUI.Button(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),"59",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				Application.LoadLevel("level 59");
				
			}
		}else{
			GUI.DrawTexture(new Rect(sw*0.18f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
		}
		
	
		if((PlayerPrefs.GetInt("level 59"))==1){
		if(GUI.Button(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),"60",mySkin.customStyles[0]))
			{
		GetComponent<AudioSource>().PlayOneShot(buttonclik);
			menuback.loadbar=true;
				
				// Level 60 is the last slot here, and no "level 60" key is read in this file.
				Application.LoadLevel("level 60");
		
			}
		}else{
			GUI.DrawTexture(new Rect(sw*0.33f,sh*0.45f,sw*0.12f,sh*0.2f),locker);
			
		}
		// Any counter value outside 1..3 matches no case, and only the background and arrows would
		// be drawn.
		break;
	
	}
	}
	
	
}
