using UnityEngine;

public class menuback : MonoBehaviour {
	public Texture loadinbar;
	private float sw;
	private float sh;
	public static bool loadbar;
	// Use this for initialization
	void Start () {
		sw = Screen.width;
		sh = Screen.height;
		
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
