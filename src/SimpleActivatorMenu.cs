/*
 * Cycles which one of a set of objects is active when the NextCamera input is pressed, wrapping
 * from the last to the first, and shows the active object's name on a label.
 */
using UnityEngine;

public class SimpleActivatorMenu : MonoBehaviour 
{
	public GUIText camSwitchButton;
	public GameObject[] objects;
	int currentActiveObject;
	
	void OnEnable()
	{
		currentActiveObject=0;
		camSwitchButton.text = objects[currentActiveObject].name;
	}

	void Update()
	{
		if(CrossPlatformInput.GetButtonDown("NextCamera"))
		{
			// Wraps past the end: with three objects, index 2 goes to 0.
			int nextActive = currentActiveObject+1 >= objects.Length ? 0 : currentActiveObject + 1;
			
			for (int i=0; i<objects.Length; i++)
				objects[i].SetActive(i==nextActive);
			
			
			
			currentActiveObject=nextActive;
			camSwitchButton.text = objects[currentActiveObject].name;
		
		}
		

	}

}
