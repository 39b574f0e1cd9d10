/*
 * Sets the static gameover and gamesucess flags and stops time when the timer runs out, a cone is
 * hit or the endpoint is reached. It draws no GUI itself; the flags are public static and readable
 * by other scripts. Start resets both flags and the time scale because static values survive a
 * scene reload.
 */
using UnityEngine;

public class gamemain : MonoBehaviour
{

	public AudioClip crashsound;
	public AudioClip levelcleared;

	public static bool gameover;
	public static bool gamesucess;


	public timer mytime;
	// Use this for initialization
	void Start () 
	{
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
			Time.timeScale=0; 
		
		}
	
	
	}


	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "cone")
			{

			gameover=true;
			Time.timeScale=0;
			AudioListener.pause=false;

		PlayAudioClip(crashsound,transform.position,0.5f);
		
		
		}

		if(col.gameObject.tag == "endpoint")
			{
			gamesucess=true;
				Time.timeScale=0;

			
			PlayAudioClip(levelcleared,transform.position,0.5f);
			
			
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
		// Also plays the clip through this object's own AudioSource with a volume scale of 2.
		GetComponent<AudioSource>().PlayOneShot(clip,2);
		
		Destroy(go, clip.length);
	}

}
