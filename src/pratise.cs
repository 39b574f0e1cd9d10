/*
 * Draws one on-screen button whose label cycles from reverse to forword to Neutral and back with
 * each press; counter holds the current step and starts at 1 in Start.
 */
using UnityEngine;

public class pratise : MonoBehaviour
{
	public Texture2D TransmissionDriveTexture,TransmissionReverseTexture,TransmissionNeutralTexture;
	public int counter;
	float sw;
	float sh;
	// Use this for initialization
	void Start ()
	{
		sw=Screen.width;
		sh=Screen.height;
		counter=1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnGUI()
	{
		switch(counter)
		{
		
		case 1:
			// The button sits at 80% of screen width and 45% of height in all three states.
			if(GUI.Button(new Rect(sw*0.8f,sh*0.45f,sw*0.1f,sh*0.15f),"reverse"))
			{
				counter=2;
			}
			break;
			
		case 2:
			if(GUI.Button(new Rect(sw*0.8f,sh*0.45f,sw*0.1f,sh*0.15f),"forword"))
			{
				counter=3;
			}
			break;
			
		case 3:
			if(GUI.Button(new Rect(sw*0.8f,sh*0.45f,sw*0.1f,sh*0.15f),"Neutral"))
			{
				counter=1;
			}
			break;
		}

	}
}
