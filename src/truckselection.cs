/*
 * Runs a three-truck selection screen keyed on this object's exact x position of 0, 50 or 100.
 * Each frame, Update picks the stat bar widths and lock flags for that position, reading
 * PlayerPrefs for the two lockable trucks, and OnGUI draws them. NEXT moves the assigned camera
 * object to the next position, and SELECT sets one colour flag and loads scene 33.
 */
using UnityEngine;

public class truckselection : MonoBehaviour
{
	public GameObject camera;
	public bool showlock;
	public bool showlock10;
	public bool showlock15;
	public AudioClip trucksound;
	public Texture2D healthTexture, healthBorder;
	/// <summary>
	/// These are static, so their values outlive the scene load that a selection triggers.
	/// </summary>
	public static bool red;
	public static bool green;
	public Texture lockimage;
	public Texture lock10,lock15;
	public static bool blue;
	float sw;
	float sh;
	public GUISkin myskin;
	/// <summary>
	/// Pixel widths of the three stat bars, used as clip-group widths in OnGUI.
	/// </summary>
	int sa,bp,dp;
	// Use this for initialization
	void Start ()
	{
		sw=Screen.width;
		sh=Screen.height;
		Time.timeScale=1;
		showlock=false;
		showlock10=false;
		showlock15=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// These are exact float comparisons, so any x other than 0, 50 or 100 keeps the previous
		// values.
		if(transform.position.x==0)
		{
			sa=150;
			bp=100;
			dp=60;
			showlock=false;
			showlock10=false;
			showlock15=false;
		}
		if(transform.position.x==50)
		{
			sa=200;
			bp=150;
			dp=100;
			// PlayerPrefs.GetInt returns 0 for a missing key, so this truck stays locked until
			// "level 9" is stored as 1.
			if(PlayerPrefs.GetInt("level 9")==1)
			{
				showlock=false;
				showlock10=false;
			}
			else
			{
				showlock=true;
				showlock10=true;
			}
		}
		if(transform.position.x==100)
		{
			sa=240;
			bp=200;
			dp=190;
			if(PlayerPrefs.GetInt("level 14")==1)
			{
				showlock=false;
				showlock15=false;
			}
			else
			{
				showlock=true;
				showlock15=true;
			}
		}
	}
	void OnGUI()
	{
		if(showlock)
		{
			GUI.DrawTexture(new Rect(sw*0.35f,sh*0.35f,sw*0.2f,sh*0.2f),lockimage);
		}
		if(showlock10)
		{
			GUI.DrawTexture(new Rect(sw*0.01f,sh*0.7f,sw*0.2f,sh*0.2f),lock10);
		}
		else
		{
			showlock10=false;
		}
		if(showlock15)
		{
			GUI.DrawTexture(new Rect(sw*0.01f,sh*0.7f,sw*0.2f,sh*0.2f),lock15);
		}
		else
		{
			showlock15=false;
		}
		GUI.skin=myskin;
		GUI.Label(new Rect(sw*0.1f, sh*0.1f, sw*100, sh*20),"S.A",myskin.customStyles[0]);
		GUI.Label(new Rect(sw*0.1f, sh*0.2f, sw*100, sh*20),"B.P",myskin.customStyles[0]);
		GUI.Label(new Rect(sw*0.1f, sh*0.3f, sw*100, sh*20),"D.P",myskin.customStyles[0]);
		GUI.DrawTexture (new Rect (sw * 0.21f, sh * 0.1f,sw*0.28f, sh * 0.045f), healthBorder);
		// The group's width clips the full-width fill texture; with sa at 150, only the first 150
		// pixels of the bar show.
		GUI.BeginGroup(new Rect(sw*0.21f, sh * 0.105f, sa, sh * 0.045f));
		
		GUI.DrawTexture (new Rect (sw * 0.00123f, 0.1f,sw*0.28f, sh * 0.035f), healthTexture);
		
		GUI.EndGroup ();
		
		
		
		GUI.DrawTexture (new Rect (sw * 0.21f, sh * 0.2f,sw*0.28f, sh * 0.045f), healthBorder);
		GUI.BeginGroup(new Rect(sw*0.21f, sh * 0.205f, bp, sh * 0.045f));
		
		GUI.DrawTexture (new Rect (sw * 0.00123f, 0f,sw*0.28f, sh * 0.035f), healthTexture);

		
		GUI.EndGroup ();
		
		
		
		
		
		GUI.DrawTexture (new Rect (sw * 0.21f, sh * 0.3f,sw*0.28f, sh * 0.045f), healthBorder);
		GUI.BeginGroup(new Rect(sw*0.21f, sh * 0.305f, dp, sh * 0.045f));
		
		GUI.DrawTexture (new Rect (sw * 0.00123f, 0f,sw*0.28f, sh * 0.035f), healthTexture);

		
		GUI.EndGroup ();


		// Cycles the camera object along x from 0 to 50 to 100 and back to 0, with its own height
		// at each stop.
		if(GUI.Button(new Rect((Screen.width)*0.8f,(Screen.height)*0.6f, (Screen.width)*0.2f,(Screen.height)*0.1f),"NEXT",myskin.customStyles[1]))
		{
			if(transform.position.x==0)
			{
				camera.transform.position=new Vector3(50,2.2f,0.69f);
			}
			else if(transform.position.x==50)
			{
				camera.transform.position=new Vector3(100,2.3f,0.69f);
			}
			else if(transform.position.x==100)
			{
				camera.transform.position=new Vector3(0,2.4f,0.69f);
			}
		}
		// SELECT is drawn only while the current truck is unlocked.
		if(!showlock)
		{
			if(GUI.Button(new Rect((Screen.width)*0.4f,(Screen.height)*0.8f, (Screen.width)*0.2f,(Screen.height)*0.1f),"SELECT",myskin.customStyles[1]))
			{
				if(transform.position.x==0)
				{
					
					Application.LoadLevel(33);
					sa=30;
					bp=35;
					dp=40;
					// Exactly one colour flag is set per truck: red for x 0, green for 50 and blue
					// for 100.
					red=true;
					green=false;
					blue=false;
					
				}
				if(transform.position.x==50)
				{
					red=false;
					green=true;
					blue=false;
					Application.LoadLevel(33);
					sa=50;
					bp=60;
					dp=50;
				}
				if(transform.position.x==100)
				{
					red=false;
					green=false;
					blue=true;
					Application.LoadLevel(33);
					sa=80;
					bp=90;
					dp=120;
				}
			}
		}
	}
}
