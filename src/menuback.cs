using UnityEngine;

public class menuback : MonoBehaviour {
	public Texture loadinbar;
	private float sw = Screen.width;
	private float sh = Screen.height;
	public static bool loadbar;
	// Use this for initialization
	void Start () {
		
		loadbar=false;
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			Application.LoadLevel(0);
			
		}
	
		
	}
	void OnGUI(){
		if(loadbar){
			GUI.DrawTexture(new Rect(0,0,(sw),(sh)),loadinbar);
		}

	}
}
