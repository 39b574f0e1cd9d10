/*
 * Holds this body frozen and kinematic until its jointpoint comes within requiredDistacne of
 * TargetPoint, at which point OnGUI offers a join button. Pressing it frees the constraints,
 * removes CUBE1, links the ConfigurableJoint to TargetVehicle at a fixed anchor and turns physics
 * on two seconds later. The static semicol and semiconfm flags pass cone hits and the coupled
 * state to gamemaintwo, which reads and clears semicol.
 */
using UnityEngine;
using System.Collections;

public class childmakerb : MonoBehaviour 
{
	public ConfigurableJoint c;
	public static bool semicol=false;
	float distance;
	public CarUserControl cr;
	public GameObject CUBE1;
	public Transform TargetPoint;
	public Transform jointpoint;
	public Transform TargetVehicle;
	public GUISkin myskin;
	
	float SW;
	float SH;
	public static bool semiconfm;
	float requiredDistacne;
	bool showJointBtn;
	
	void Start () 
	{
		SW = Screen.width;
		SH = Screen.width;
		GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
		showJointBtn = false;
		requiredDistacne = 0.5f;
		GetComponent<Rigidbody>().isKinematic = true;
		semiconfm = false;
	}
	// Update is called once per frame
	void Update () 
	{
		if(Vector3.Distance(jointpoint.position,TargetPoint.position) <= requiredDistacne)
		{
			showJointBtn = true;
		}
		else
		{
			showJointBtn = false;
		}
	}


	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "cone")
		{

			semicol = true;
		}
		else 
		{
			semicol = false;
		}
	}


	void OnGUI () 
	{
		GUI.skin = myskin;
		if(showJointBtn)
		{
			if(GUI.Button(new Rect(Screen.width*0.2f, Screen.height*0.05f, Screen.width*0.1f, Screen.height*0.21f), string.Empty,myskin.customStyles[9]))
			{
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				Destroy(CUBE1);
				
				
				semiconfm=true;
				c.connectedBody = TargetVehicle.GetComponent<Rigidbody>();
				c.autoConfigureConnectedAnchor = false;
				c.connectedAnchor = new Vector3(-0.08003101f,0.1f,-2.750007f);
				showJointBtn = false;
				// A distance can never be negative, so this limit is never met and the button
				// stays hidden after coupling.
				requiredDistacne = -20f;

				StartCoroutine(EnablePhysicsAfterDelay());
			}
			else
			{
				// Cleared on each GUI pass while the button is shown but not pressed, so coupling
				// only counts once the button is clicked.
				semiconfm=false;
			}
		}	
	}
	
	IEnumerator EnablePhysicsAfterDelay()
	{
		// WaitForSeconds runs on scaled time, so a pause with timeScale at 0 delays this step.
		yield return new WaitForSeconds(2f); // waits 2 seconds
		
		GetComponent<Rigidbody>().isKinematic = false;	
		
		
	}
}
