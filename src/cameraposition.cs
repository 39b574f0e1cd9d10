using UnityEngine;

public class cameraposition : MonoBehaviour 
{
	float SW;
	float SH;

	public GameObject sceneCam;

	// Use this for initialization
	void Start () 
	{
		SW = Screen.width;
		SH = Screen.height;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnGUI () 
	{
		if(GUI.Button(new Rect(SW*10, SH*30, SW*200, SH*20), "Next"))
		{
		
		}
	}

}
