using UnityEngine;



public class selectedtruck : MonoBehaviour {

	public Material red;
	public Material green;
	public Material blue;
	public Renderer rd;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(truckselection.red)
		{
			rd.material=red;
		}
		
		else if(truckselection.green)
		{
			rd.material=green;
		}
		
		else if (truckselection.blue)
		{
			rd.material=blue;
		}
	
	}
}
