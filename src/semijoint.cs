/*
 * Shows a "Game Over" box with an OK button in every OnGUI pass while checksemi is false. OK
 * reloads the current scene and clears the global audio pause.
 */
using UnityEngine;

public class semijoint : MonoBehaviour {
	
	public bool checksemi;
	private float SW;
	private float SH;
	// Use this for initialization
	void Start () {
		SW = Screen.width;
		SH = Screen.width;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		if(checksemi==false)
		{
			
		GUI.Box(new Rect(SW*0.3f,SH*0.1f,SW*0.4f,SH*0.4f),"Game Over");
			
		if(GUI.Button(new Rect((Screen.width*0.38f),(Screen.height*0.4f),SW*0.25f,SH*0.1f),"OK"))
		{
			
		Application.LoadLevel(Application.loadedLevel);
		AudioListener.pause = false;
		}
		}
	}
}
