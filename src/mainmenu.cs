/*
 * Runs the main menu: a full-screen background, a music toggle, three menu buttons and a quit
 * dialog opened by Escape. The music setting lives in PlayerPrefs as the string "True" or "False"
 * under the key "MusicOn". Start normalises it, the OnGUI button flips it, and Update applies it
 * every frame to the global audio pause and this object's AudioSource. isQuit is static, so its
 * value survives scene changes within one run.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour
{
	public Texture musicOnText;
	public Texture musicOffText;
	public Texture MainBackgroung;
	public static bool shouldAdd;
	public GUISkin mySkin;
	private float SW;
	private float SH;
	private int count;
	public static bool isQuit = false;

	// Use this for initialization
	void Start ()
	{
		SW = Screen.width;
		SH = Screen.height;
		Time.timeScale = 1;
		count = 0;
		// Any stored value other than exactly "False", including none at all, is rewritten as
		// "True", so music defaults to on.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();			
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Each Escape press toggles the quit dialog that OnGUI draws.
			isQuit=(isQuit)?false:true;
		}
	
		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			AudioListener.pause = false;
			GetComponent<AudioSource> ().enabled = true;
	
		}
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			AudioListener.pause = true;
			GetComponent<AudioSource> ().enabled = false;
	
		}
	}
	
	void OnGUI ()
	{
		GUI.skin = mySkin;
		GUI.DrawTexture (new Rect (0, 0, (SW), (SH)), MainBackgroung);
		
		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			if (GUI.Button (new Rect (SW * 0.85f, SH * 0.85f, SW * 0.15f, SH * 0.15f), musicOnText, mySkin.customStyles [2])) {
				PlayerPrefs.SetString ("MusicOn", "False");
				PlayerPrefs.Save ();	
			}
		} else {	
			if (GUI.Button (new Rect (SW * 0.85f, SH * 0.85f, SW * 0.15f, SH * 0.15f), musicOffText, mySkin.customStyles [2])) {
				PlayerPrefs.SetString ("MusicOn", "True");
				PlayerPrefs.Save ();	
			}
		}
		// While the dialog is open, the three menu buttons are not drawn, so they can't be clicked
		// underneath it.
		if (!isQuit) {
			
			if (GUI.Button (new Rect (SW * 0.03f, SH * 0.5f, SW * 0.3f, SH * 0.13f), string.Empty, mySkin.customStyles [4])) {
				// Loads scene index 1 of the build, not a scene chosen by name.
				Application.LoadLevel (1);
			}
			
			if (GUI.Button (new Rect (SW * 0.03f, SH * 0.65f, SW * 0.3f, SH * 0.13f), string.Empty, mySkin.customStyles [5])) {
				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Game+Plan");
			}
			if (GUI.Button (new Rect (SW * 0.03f, SH * 0.8f, SW * 0.3f, SH * 0.13f), string.Empty, mySkin.customStyles [6])) {
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.symetro.carparking.real.free");
			}
		} else {
			
			GUI.Box (new Rect (SW * 0.25f, SH * 0.3f, SW * 0.5f, SH * 0.421f), string.Empty, mySkin.customStyles [1]);
			// The width and height both use SH, so the Yes and No buttons stay square whatever the
			// aspect ratio.
			if(GUI.Button (new Rect(SW * 0.3f,SH * 0.558f,SH * 0.15f,SH * 0.15f), "Yes", mySkin.customStyles [2])){
					Application.Quit();
				}
			if(GUI.Button (new Rect(SW * 0.62f,SH * 0.55f,SH * 0.15f,SH * 0.15f), "No", mySkin.customStyles [2])){
				isQuit = false;
				
			}
		}
		
	}
}
