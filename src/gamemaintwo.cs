/*
 * Drives a coupling level. Each frame it checks the timer and the cone-hit flag from childmakerb,
 * disables a collider near the joint point, and requests at most one ad per load. Collisions
 * decide the result: a cone fails the run, and the endpoint succeeds only if childmakerb.semiconfm
 * shows the coupling was made; otherwise a notice pauses play until OK is pressed. OnGUI freezes
 * time and offers replay, next-scene or menu buttons, and stores the cleared scene name in
 * PlayerPrefs.
 */
using UnityEngine;

public class gamemaintwo : MonoBehaviour
{
	public bool gamesucess;
	public timer mytime;
	public static bool gameover=false;
	public GUISkin myskin;
	float SW;
	float SH;
	
	public AudioClip crashsound;
	public AudioClip levelcleared;
	GameObject col;
	GameObject semi;
	
	int counter;
	int count;

	public bool alonetruck;
	void Start () 
	{
		SW = Screen.width;
		SH = Screen.width; // on a landscape screen the dialog boxes are sized from the width, so they hold the buttons placed at fractions of the height
		counter=0;
		Time.timeScale=1;
		gameover=false;
		AudioListener.pause=false;
		gamesucess=false;
		
				UnityEngine.Advertisements.Advertisement.Initialize("YOUR_GAME_ID", false);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		mainmenu.shouldAdd = true;
		
		// Both objects are looked up by name every frame and must exist in the scene; once "cl"
		// comes within 4 units of the joint point, its collider is switched off.
		col = GameObject.Find("cl");
		semi = GameObject.Find("jointpoint");
		
		if(Vector3.Distance(col.transform.position,semi.transform.position)<=4)
		{
			
			col.GetComponent<Collider>().enabled=false;
		}
		if(mytime.targetTime<=0)
		{
			gameover=true;
			mytime.enabled=false;
		}
		
		
		// Consumes the cone-hit flag set by childmakerb, clearing it so each hit is handled once.
		if(childmakerb.semicol)
		{
			gameover=true;
			mytime.enabled=false;
			childmakerb.semicol=false;
			
		}

				


		// count starts at zero on each load and both branches share it, so at most one ad is
		// requested per load: an interstitial on failure or a video on success.
		if(gameover && count < 1)
		{
			
			
			Admob.showInterstitial = true;
			
			count++;
			
		}


		if(gamesucess && count<1)
		{

			
			UnityEngine.Advertisements.Advertisement.Show();
			
			count++;
		}
		
		
		
		
		
		
	}
	
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "cone")
		{
			gameover=true;
			
			PlayAudioClip(crashsound,transform.position,500);
		}
		// Success needs the coupling confirmed; reaching the endpoint without it raises the
		// alonetruck notice instead and the run continues.
		if(col.gameObject.tag == "endpoint" && childmakerb.semiconfm)
		{
			gamesucess=true;
			
			alonetruck=false;
			
			PlayAudioClip(levelcleared,transform.position,500);
		}
		if(col.gameObject.tag == "endpoint" && !childmakerb.semiconfm)
		{



			
			alonetruck=true;
			
			gamesucess=false;
		}

		
		
		
	}
	
	void OnGUI () 
	{
		GUI.skin = myskin;
		if(gameover)
		{
			Time.timeScale=0;
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.45f,SH*0.35f), string.Empty, myskin.customStyles[0]);
			if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.37f,SW*0.25f,SH*0.08f), "REPLAY", myskin.customStyles[1]))
			{
				
				Application.LoadLevel(Application.loadedLevel);
				AudioListener.pause=false;
			}
			if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.57f, SW*0.25f,SH*0.08f), "MENU", myskin.customStyles[1]))
			{
				Application.LoadLevel(0);
				AudioListener.pause=false;
			}
			
		}
		
		if(gamesucess)
		{
			Time.timeScale=0;
			
			string levelName= Application.loadedLevelName;
			
			print(levelName);
			
			PlayerPrefs.SetInt(levelName, 1);
			
			
			
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.4f,SH*0.4f), string.Empty, myskin.customStyles[2]);
			
			
			
			
			
			
			
			if(GUI.Button(new Rect(Screen.width*0.38f, Screen.height*0.4f,SW*0.25f ,SH*0.07f), "NEXT", myskin.customStyles[1]))
			{
				// Loads the next scene by build index, so levels must sit in build order.
				Application.LoadLevel(Application.loadedLevel+1);
				AudioListener.pause=false;
				
			}
			if(GUI.Button(new Rect(Screen.width*0.38f, Screen.height*0.55f, SW*0.25f,SH*0.07f), "MENU", myskin.customStyles[1]))
			{
				AudioListener.pause=false;
				Application.LoadLevel(0);
				
				
			}
		}
		if(alonetruck)
		{
			// Play stays paused while the notice is shown; OK hides it and restores normal time.
			Time.timeScale=0;
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.4f,SH*0.4f), string.Empty, myskin.customStyles[8]);
			
			
			
			
			
			
			
			if(GUI.Button(new Rect(Screen.width*0.42f, Screen.height*0.76f,SW*0.15f ,SH*0.05f), "OK", myskin.customStyles[1]))
			{
				
				
				alonetruck=false;
				
				Time.timeScale=1;
				
				
				
			}
			
			
		}
		
		
		
		
		
		
		
		
		
		
	}
	
	
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		GameObject go=new GameObject("One shot audio");
		go.transform.position=position;
		
		AudioSource source= go.AddComponent<AudioSource>();
		source.clip=clip;
		source.volume=volume;
		source.minDistance=20;
		source.Play();
		// Also plays the clip through this object's own AudioSource with a volume scale of 50.
		GetComponent<AudioSource>().PlayOneShot(clip, 50);
		
		Destroy(go, clip.length);
	}
	
}
