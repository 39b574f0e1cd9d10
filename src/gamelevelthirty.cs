/*
 * Ends a timed level: the run fails when the timer's targetTime reaches zero or the body hits a
 * cone, and succeeds on touching the endpoint. OnGUI then freezes time and draws the matching
 * dialog. Retry reloads the current scene, the menu button loads scene 0, and the success dialog
 * stores the scene name in PlayerPrefs and loads scene index 32. gameover is static, so Start
 * resets it on each load.
 */
using UnityEngine;

public class gamelevelthirty : MonoBehaviour
{
	public bool gamesucess;
	public timer mytime;
	public static bool gameover=false;
	public GUISkin myskin;
	float SW;
	float SH;

	public AudioClip crashsound;
	public AudioClip levelcleared;

	int counter;
	
	void Start () 
	{
		SW = Screen.width;
		SH = Screen.width;
		counter=0;
		Time.timeScale=1;
		gameover=false;
		AudioListener.pause=false;
		gamesucess=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if(mytime.targetTime<=0)
		{
			gameover=true;
			mytime.enabled=false;
		}
		
		
	}
	
	
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "cone")
		{
			gameover=true;
			
			PlayAudioClip(crashsound,transform.position,2);
		}
		if(col.gameObject.tag == "endpoint")
		{
			gamesucess=true;
			
			PlayAudioClip(levelcleared,transform.position,2);
		}
		
	}
	
	
	void OnGUI () 
	{
		GUI.skin = myskin;
		if(gameover)
		{
			Time.timeScale=0;
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.45f,SH*0.35f), string.Empty, myskin.customStyles[0]);
			if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.37f,SW*0.25f,SH*0.08f), string.Empty, myskin.customStyles[11]))
			{
						Application.LoadLevel(Application.loadedLevel);
					AudioListener.pause=false;
			}
			if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.57f, SW*0.25f,SH*0.08f), string.Empty, myskin.customStyles[12]))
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
			
			// Written on every GUI pass while the dialog is shown, marking the level cleared under
			// its scene name.
			PlayerPrefs.SetInt(levelName, 1);
			
			GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.4f,SH*0.4f), string.Empty, myskin.customStyles[10]);
			
			if(GUI.Button(new Rect(Screen.width*0.43f, Screen.height*0.65f,SW*0.2f,SH*0.06f), "ENTER",myskin.customStyles[1]))
			{
				
				
				Application.LoadLevel(32);
				AudioListener.pause=false;
				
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
		// Plays the clip a second time through this object's own AudioSource with a volume scale
		// of 50, on top of the positioned temporary source.
		GetComponent<AudioSource>().PlayOneShot(clip, 50);
		
		// The temporary object is removed once the clip's length has passed.
		Destroy(go, clip.length);
	}
	
}
