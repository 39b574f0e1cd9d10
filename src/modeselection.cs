/*
 * Draws a mode menu. The first button always loads scene 1. The second loads scene 33 only once
 * the saved value under "level 30" equals 1; until then a lock texture and a red hint label take
 * its place.
 */
using UnityEngine;

public class modeselection : MonoBehaviour {
	public Texture MainBackgroung;
	public GUISkin mySkin;
	public GUIStyle style;
	private float SW;
	private float SH;
	public Texture elocker;

	// Use this for initialization
	void Start () {
		SW = Screen.width;
		SH = Screen.height;
	
		// The colour is set once, and this style is used only by the hint label.
		style.normal.textColor = Color.red;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		
		GUI.skin= mySkin;
		GUI.DrawTexture(new Rect(0,0,(SW),(SH)),MainBackgroung);
		
		if (GUI.Button (new Rect (SW * 0.6f, SH * 0.33f, SW * 0.3f, SH * 0.13f), string.Empty, mySkin.customStyles [0])) {
			Application.LoadLevel (1);
		}
		if(PlayerPrefs.GetInt("level 30")==1){
		if (GUI.Button (new Rect (SW * 0.6f, SH * 0.56f, SW * 0.3f, SH * 0.13f), string.Empty, mySkin.customStyles [1])) {			
			Application.LoadLevel (33);
			
		}
		}
		else{
			GUI.DrawTexture(new Rect(SW * 0.6f, SH * 0.56f, SW * 0.3f, SH * 0.13f),elocker);
			GUI.Label(new Rect(SW * 0.65f, SH * 0.7f, SW * 0.4f, SH * 0.13f),"Clear Normal Mode To Unlock This",style);
		}
	}
}
