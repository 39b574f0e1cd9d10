/*
 * Runs a vehicle-selection screen: the object slides along x between stops at 0, 25 and 50, and
 * its position decides which vehicle's stats, price and Play button are shown. The arrow buttons
 * in OnGUI start MoveObject, which sets a busy flag so the arrows and stat panel are hidden until
 * the slide ends. Update maps the exact stop position to hp, acc and breake for display. Purchases
 * spend the static points pool, and Play sets exactly one static tractor flag before loading
 * LevelsMenu.
 */
using UnityEngine;
using System.Collections;

public class Menu: MonoBehaviour 
{
	public float MOVEMENT_TIME;
	public float MOVEMENT_DISTANCE;
	/// <summary>
	/// Screen size is cached once in Start, and every OnGUI rectangle is a fraction of these two
	/// values.
	/// </summary>
	float sw;
	float sh;
	public GUISkin menu;
	/// <summary>
	/// True while MoveObject is sliding; OnGUI hides the arrows and stat panel then, so a second
	/// slide cannot be started mid-move.
	/// </summary>
	private bool ChangeVehileDisable;
	/// <summary>
	/// Static, so it keeps its value across scene loads; purchases deduct from it, so starting at
	/// 10000, buying the 5,000 vehicle leaves 5000, too little for the 10,000 one.
	/// </summary>
	public static int points=10000;
	public static bool tractor1=false,tractor2=false,tractor3=false;
	/// <summary>
	/// Ownership flags: the first vehicle is marked owned in Start, and the others only by a
	/// purchase in OnGUI.
	/// </summary>
	private static bool t1purchased,t2purchased,t3purchased;
	bool MainMenu;
	// Use this for initialization
	void Start () 
	{	
		sw = Screen.width;
		sh = Screen.height;
		t1purchased=true;
		Time.timeScale=1;
		ChangeVehileDisable=false;	
	}
	
	// Update is called once per frame
void Update()
{
		if(Input.GetKeyDown("escape")){
	Application.LoadLevel("MainMenu");
}
			// These exact float comparisons only match once MoveObject has snapped to its target;
			// between stops the previous stats stay.
			if(this.transform.position.x==0)
		{
				hp=1;
				acc=30;
				breake=25;
				
		}
		if(this.transform.position.x==25)
			
		{
hp=2;
			acc=35;
			breake=30;
		}
		if(this.transform.position.x==50)
			
		{
hp=3;
			acc=45;
			breake=35;
		}
}

	
	IEnumerator MoveObject(float distance) 
	{
		Vector3 currentPosition = transform.position;
		Vector3 targetPosition = new Vector3(transform.position.x + distance, transform.position.y, transform.position.z); 
		float currentTime = 0.0f;
		while(currentTime <= MOVEMENT_TIME)
		{
			
			ChangeVehileDisable=true;
			
			float movementFactor = currentTime / MOVEMENT_TIME;
		
			// Near the end the factor is pinned to 1 and the busy flag is cleared a little early;
			// with MOVEMENT_TIME of 1, a time of 0.98 already lands on the target.
			if(movementFactor>=0.98)
			{
				movementFactor=1;
				ChangeVehileDisable=false;
			}
			else
			{
				ChangeVehileDisable=true;
			}
			
			transform.position = Vector3.Lerp(currentPosition, targetPosition, movementFactor);
			currentTime += Time.deltaTime;
			yield return null;
		}
		// Snapping to the exact target after the loop matters because the last Lerp step can stop
		// short, and the stop checks in Update and OnGUI need an exact x.
		transform.position = targetPosition;
		ChangeVehileDisable=false;
		
		
		
	}
	
	void OnGUI () 
	{	
		GUI.Box(new Rect(0,0,sw,sh*0.15f), string.Empty, menu.customStyles[0]);
		GUI.Box(new Rect(0,sh*0.85f,sw,sh*0.15f), string.Empty, menu.customStyles[0]);
		
		if(GUI.Button(new Rect(sw*0.02f,sh*0.89f,sw*0.18f,sh*0.1f), "B a c k", menu.customStyles[1]))
		{
		}
		GUI.Box(new Rect(sw*0.45f,sh*0.9f,sw*0.04f,sh*0.06f), string.Empty, menu.customStyles[2]);
		GUI.Box(new Rect(sw*0.5f,sh*0.9f,sw*0.04f,sh*0.06f), ""+points, menu.customStyles[3]);
		
		
		
		// The cast truncates x, so in-between positions during a slide match no case and show no
		// Play or Purchase button.
		switch((int)transform.position.x)
		{
		case 0:
			if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f), "P l a y", menu.customStyles[1]))
			{
				Application.LoadLevel("LevelsMenu");
				tractor2=tractor3=false;
				tractor1=true;
			}
			break;
		case 25:
			// A purchase only succeeds when points cover the price; otherwise the click does
			// nothing.
			if(!t2purchased)
			{
				GUI.Box(new Rect(sw*0.8f,sh*0.6f,sw*0.18f,sh*0.25f),"5,000$", menu.customStyles[9]);
				if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f), "P u r c h a s e", menu.customStyles[1]))
					if(points>=5000)
				{
					t2purchased=true;
					points-=5000;
				}
			}
				else
			if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f), "Play", menu.customStyles[1]))
				{
					
					
					Application.LoadLevel("LevelsMenu");
					tractor1=tractor3=false;
					tractor2=true;
					
				}
			break;
		case 50:
			if(!t3purchased)
			{
				GUI.Box(new Rect(sw*0.8f,sh*0.6f,sw*0.18f,sh*0.25f),"10,000", menu.customStyles[9]);
				if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f), "P u r c h a s e", menu.customStyles[1]))
					if(points>=10000)
				{
					t3purchased=true;
					points-=10000;
				}
			}
				else
			if(GUI.Button(new Rect(sw*0.8f,sh*0.89f,sw*0.18f,sh*0.1f), "P l a y", menu.customStyles[1]))
			{

				Application.LoadLevel("LevelsMenu");
				tractor1=tractor2=false;
				tractor3=true;
			}
			break;
		}

		if(!ChangeVehileDisable)
		{
			if(transform.position.x<50)
				if(GUI.Button(new Rect(sw*0.85f,sh*0.4f,sw*0.1f,sh*0.2f), string.Empty, menu.customStyles[5]))
			{
				// Because the coroutine is started by name, stopping it by name ends any slide
				// still running before the new one begins.
				StopCoroutine("MoveObject");
				StartCoroutine("MoveObject", MOVEMENT_DISTANCE);
			}
		if(transform.position.x>0)
			if(GUI.Button(new Rect(sw*0.05f,sh*0.4f,sw*0.1f,sh*0.2f), string.Empty, menu.customStyles[4]))
			{
				StopCoroutine("MoveObject");
				StartCoroutine("MoveObject", -MOVEMENT_DISTANCE);
			}
			
			
			GUI.Label(new Rect(sw*0.1f,sh*0.17f,sw*0.05f,sh*0.02f), "H P : " ,menu.customStyles[6]);
			GUI.Label(new Rect(sw*0.1f,sh*0.21f,sw*0.05f,sh*0.02f), "A C C : " ,menu.customStyles[6]);
			GUI.Label(new Rect(sw*0.1f,sh*0.25f,sw*0.05f,sh*0.02f), "B R A K E : " ,menu.customStyles[6]);

			GUI.Label(new Rect(sw*0.35f,sh*0.17f,sw*0.05f,sh*0.02f), ""+hp ,menu.customStyles[6]);
			GUI.Label(new Rect(sw*0.35f,sh*0.21f,sw*0.05f,sh*0.02f), ""+acc ,menu.customStyles[6]);
			GUI.Label(new Rect(sw*0.35f,sh*0.25f,sw*0.05f,sh*0.02f), ""+breake ,menu.customStyles[6]);

			
			// An x of 0 is drawn as 5, so the first vehicle's HP bar is 10/55 of full width. Width
			// is 0.19*sw*(x+5)/divisor: at x=25 the HP bar is 30/55 full and at x=50 it fills
			// completely, while ACC and BRAKE divide by 65 and 60 and reach 55/65 and 55/60.
			float x=transform.position.x;
			if(x==0)
				x=5;
			GUI.Box(new Rect(sw*0.16f,sh*0.17f,sw*0.2f,sh*0.02f),string.Empty,menu.customStyles[7]);
			GUI.Box(new Rect(sw*0.165f,sh*0.17f,sw*0.19f*(x+5)/(25*2+5),sh*0.02f),string.Empty,menu.customStyles[8]);
			GUI.Box(new Rect(sw*0.16f,sh*0.21f,sw*0.2f,sh*0.02f),string.Empty,menu.customStyles[7]);
			GUI.Box(new Rect(sw*0.165f,sh*0.21f,sw*0.19f*(x+5)/(25*2+15),sh*0.02f),string.Empty,menu.customStyles[8]);
			GUI.Box(new Rect(sw*0.16f,sh*0.25f,sw*0.2f,sh*0.02f),string.Empty,menu.customStyles[7]);
			GUI.Box(new Rect(sw*0.165f,sh*0.25f,sw*0.19f*(x+5)/(25*2+10),sh*0.02f),string.Empty,menu.customStyles[8]);


		
		}
	}
	/// <summary>
	/// Static, so it can be read without this instance; Update sets it from the stop position.
	/// </summary>
	public static int hp;
	int acc;
	int breake;
}
