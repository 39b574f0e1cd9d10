using UnityEngine;

public class rotatetruck : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate (0, 20f*Time.deltaTime, 0);
	}
}
