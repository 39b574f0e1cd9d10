/*
 * Draws a three-page level-select screen with Unity's immediate-mode GUI. It shows a full-screen
 * background, two arrow buttons that cycle a page counter through 1, 2 and 3, and a grid of
 * numbered level buttons for the current page. Each level after the first can be clicked only when
 * the PlayerPrefs integer stored under the previous level's scene name equals 1; otherwise a lock
 * texture fills its slot. Clicking an open level sets menuback.loadbar, plays the click sound and
 * loads the scene named "level N". Every rectangle is a fraction of the screen size captured in
 * Start.
 */
using UnityEngine;

public class levelselection : MonoBehaviour
{
	/// <summary>
	/// The skin needs at least three custom styles: index 0 draws the level buttons, index 1 the
	/// next-page arrow and index 2 the back arrow.
	/// </summary>
	public GUISkin mySkin;

	/// <summary>
	/// Drawn in place of a level button whose unlock key is not 1, using the same rectangle so the
	/// grid keeps its shape.
	/// </summary>
	public Texture locker;

	public Texture levelback;

	/// <summary>
	/// Played through the AudioSource on this GameObject. If that component is missing,
	/// GetComponent returns null and PlayOneShot throws on click.
	/// </summary>
	public AudioClip buttonclik;

	/// <summary>
	/// Screen width and height in pixels, read only once in Start, so a later resolution change
	/// does not move or resize any button.
	/// </summary>
	private float sw;

	private float sh;

	//for menu screen
	public int counter;

	private void Start()
	{
		sw = Screen.width;
		sh = Screen.height;
		// This overwrites any value set in the inspector, so the screen always opens on page 1.
		counter = 1;
	}

	private void Update ()
	{
		// Sets the static flag on mainmenu every frame while this component is enabled, not just
		// once.
		mainmenu.shouldAdd = true;
	}

	/// <summary>
	/// OnGUI can run several times per frame, for layout, repaint and input events. GUI.Button
	/// returns true only on the event that completes a click, so each load path fires once per
	/// click.
	/// </summary>
	private void OnGUI ()
	{
		GUI.skin = mySkin;
		
		// Drawn first so every button and lock drawn after it sits on top.
		GUI.DrawTexture(new Rect(0, 0, sw, sh), levelback);

		//button pressed thing
		if(GUI.Button(new Rect(sw*0.8f, sh*0.45f, sw*0.1f, sh*0.15f), "", mySkin.customStyles[1])) {
			// Next arrow: pages go 1 to 2 to 3 and then wrap to 1. At 1920x1080 its rectangle
			// starts at (1536, 486) and is 192 by 162 pixels.
			if(counter<3) {
				counter +=1;
			}
			else {
				counter =1;
			}
		}

		//back button pressed thing
		if(GUI.Button(new Rect(sw*0.009f, sh*0.45f, sw*0.1f, sh*0.15f), "", mySkin.customStyles[2])) {
			// Back arrow: wraps from 1 to 3. Both arrows change counter before the switch below,
			// so the new page is drawn in the same GUI pass.
			if(counter>1) {
				counter-=1;
			}
			else {
				counter = 3;
			}
		}

		//counter running those shits
		switch(counter) {
			//when counter is at 1, IU1
		case 1:
			// Level 1 has no unlock check and is always open. The grid has four columns starting
			// at 0.18, 0.33, 0.48 and 0.63 of the width, each 0.12 wide, which leaves a 0.03 gap.
			// Its three rows start at 0.2, 0.45 and 0.7 of the height, each 0.2 tall. At 1920
			// pixels wide, the second column starts at 633.6.
			if(GUI.Button(new Rect(sw*0.18f, sh*0.2f,sw*0.12f, sh*0.2f), "1", mySkin.customStyles[0])) {
				menuback.loadbar = true;
				// The string must match a scene name in the build exactly, including the space
				// before the number.
				Application.LoadLevel("level 1");
				GetComponent<AudioSource>().PlayOneShot (buttonclik);
			}

			//level 2
			if(PlayerPrefs.GetInt ("level 1") == 1) {
				if(GUI.Button(new Rect(sw*0.33f, sh*0.2f,sw*0.12f, sh*0.2f), "2", mySkin.customStyles[0])) {
					menuback.loadbar = true;
					Application.LoadLevel("level 2");
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.33f, sh*0.2f,sw*0.12f, sh*0.2f), locker);
			}

			//level3
			if(PlayerPrefs.GetInt ("level 2") == 1) {
				if(GUI.Button(new Rect(sw*0.48f, sh*0.2f,sw*0.12f, sh*0.2f), "3", mySkin.customStyles[0])) {
					menuback.loadbar = true;
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					Application.LoadLevel("level 3");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.48f, sh*0.2f,sw*0.12f, sh*0.2f), locker);
			}

			//level4
			if(PlayerPrefs.GetInt ("level 3") == 1) {
				if(GUI.Button(new Rect(sw*0.63f, sh*0.2f,sw*0.12f, sh*0.2f), "4", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 4");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.63f, sh*0.2f,sw*0.12f, sh*0.2f), locker);
			}

			//level5
			if(PlayerPrefs.GetInt ("level 4") == 1) {
				// The second row starts at 0.45 of the height, the same top edge as the two arrow
				// buttons.
				if(GUI.Button(new Rect(sw*0.18f, sh*0.45f,sw*0.12f, sh*0.2f), "5", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 5");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.18f, sh*0.45f,sw*0.12f, sh*0.2f), locker);
			}

			//level6
			if(PlayerPrefs.GetInt ("level 5") == 1) {
				if(GUI.Button(new Rect(sw*0.33f, sh*0.45f,sw*0.12f, sh*0.2f), "6", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 6");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.33f, sh*0.45f,sw*0.12f, sh*0.2f), locker);
			}

			//level 7
			if(PlayerPrefs.GetInt ("level 6") == 1) {
				if(GUI.Button(new Rect(sw*0.48f, sh*0.45f,sw*0.12f, sh*0.2f), "7", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 7");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.48f, sh*0.45f,sw*0.12f, sh*0.2f), locker);
			}

			//level 8
			if(PlayerPrefs.GetInt ("level 7") == 1) {
				if(GUI.Button(new Rect(sw*0.63f, sh*0.45f,sw*0.12f, sh*0.2f), "8", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 8");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.63f, sh*0.45f,sw*0.12f, sh*0.2f), locker);
			}

			//level 9
			if(PlayerPrefs.GetInt ("level 8") == 1) {
				// The third row runs from 0.7 to 0.9 of the height, the lowest part of the grid.
				if(GUI.Button(new Rect(sw*0.18f, sh*0.7f,sw*0.12f, sh*0.2f), "9", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 9");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.18f, sh*0.7f,sw*0.12f, sh*0.2f), locker);
			}

			//level 10
			if(PlayerPrefs.GetInt ("level 9") == 1) {
				if(GUI.Button(new Rect(sw*0.33f, sh*0.7f,sw*0.12f, sh*0.2f), "10", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 10");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.33f, sh*0.7f,sw*0.12f, sh*0.2f), locker);
			}

			//level 11
			if(PlayerPrefs.GetInt ("level 10") == 1) {
				if(GUI.Button(new Rect(sw*0.48f, sh*0.7f,sw*0.12f, sh*0.2f), "11", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 11");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.48f, sh*0.7f,sw*0.12f, sh*0.2f), locker);
			}

			//level 12
			if(PlayerPrefs.GetInt ("level 11") == 1) {
				if(GUI.Button(new Rect(sw*0.63f, sh*0.7f,sw*0.12f, sh*0.2f), "12", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 12");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.63f, sh*0.7f,sw*0.12f, sh*0.2f), locker);
			}
			// Page 1 ends at level 12, which is unlocked by the "level 11" key.
			break;
		
			//second screen (level 13 ->)
		case 2:
			// The unlock chain carries across pages: level 13, the first slot on page 2, depends
			// on the "level 12" key set for the last level of page 1.
			if(PlayerPrefs.GetInt ("level 12") == 1) {
				if(GUI.Button(new Rect(sw*0.18f, sh*0.2f,sw*0.12f, sh*0.2f), "13", mySkin.customStyles[0])) {
					menuback.loadbar = true;
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					Application.LoadLevel("level 13");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.18f, sh*0.2f,sw*0.12f, sh*0.2f),locker);
			}

			//level 14
			if(PlayerPrefs.GetInt ("level 13") == 1) {
				if(GUI.Button(new Rect(sw*0.33f, sh*0.2f,sw*0.12f, sh*0.2f), "14", mySkin.customStyles[0])) {
					menuback.loadbar = true;
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					Application.LoadLevel("level 14");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.33f, sh*0.2f,sw*0.12f, sh*0.2f),locker);
			}

			//level 15
			if(PlayerPrefs.GetInt ("level 14") == 1) {
				if(GUI.Button(new Rect(sw*0.48f, sh*0.2f,sw*0.12f, sh*0.2f), "15", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 15");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.48f, sh*0.2f,sw*0.12f, sh*0.2f), locker);
			}

			//level 16
			if(PlayerPrefs.GetInt ("level 15") == 1) {
				if(GUI.Button(new Rect(sw*0.63f, sh*0.2f,sw*0.12f, sh*0.2f), "16", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 16");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.63f, sh*0.2f,sw*0.12f, sh*0.2f), locker);
			}

			//level 17
			if(PlayerPrefs.GetInt ("level 16") == 1) {
				if(GUI.Button(new Rect(sw*0.18f, sh*0.45f,sw*0.12f, sh*0.2f), "17", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 17");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.18f, sh*0.45f,sw*0.12f, sh*0.2f), locker);
			}

			//level 18
			if(PlayerPrefs.GetInt ("level 17") == 1) {
				if(GUI.Button(new Rect(sw*0.33f, sh*0.45f,sw*0.12f, sh*0.2f), "18", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 18");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.33f, sh*0.45f,sw*0.12f, sh*0.2f), locker);
			}

			//level 19
			if(PlayerPrefs.GetInt ("level 18") == 1) {
				if(GUI.Button(new Rect(sw*0.48f, sh*0.45f,sw*0.12f, sh*0.2f), "19", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 19");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.48f, sh*0.45f,sw*0.12f, sh*0.2f), locker);
			}

			//level 20
			if(PlayerPrefs.GetInt ("level 19") == 1) {
				if(GUI.Button(new Rect(sw*0.63f, sh*0.45f,sw*0.12f, sh*0.2f), "20", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 20");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.63f, sh*0.45f,sw*0.12f, sh*0.2f), locker);
			}

			//level 21
			if(PlayerPrefs.GetInt ("level 20") == 1) {
				// Page 2 uses the same twelve slot rectangles as page 1, offset by twelve levels.
				if(GUI.Button(new Rect(sw*0.18f, sh*0.7f,sw*0.12f, sh*0.2f), "21", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 21");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.18f, sh*0.7f,sw*0.12f, sh*0.2f), locker);
			}

			//level 22
			if(PlayerPrefs.GetInt ("level 21") == 1) {
				if(GUI.Button(new Rect(sw*0.33f, sh*0.7f,sw*0.12f, sh*0.2f), "22", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 22");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.33f, sh*0.7f,sw*0.12f, sh*0.2f), locker);
			}
			
			//level 23
			if(PlayerPrefs.GetInt ("level 22") == 1) {
				if(GUI.Button(new Rect(sw*0.48f, sh*0.7f,sw*0.12f, sh*0.2f), "23", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 23");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.48f, sh*0.7f,sw*0.12f, sh*0.2f), locker);
			}

			//level 24
			if(PlayerPrefs.GetInt ("level 23") == 1) {
				if(GUI.Button(new Rect(sw*0.63f, sh*0.7f,sw*0.12f, sh*0.2f), "24", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 24");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.63f, sh*0.7f,sw*0.12f, sh*0.2f), locker);
			}

			// Page 2 ends at level 24, whose key unlocks the first slot on page 3.
			break;

		// Page 3 holds only levels 25 to 30. These fill the first row and the first two slots of
		// the second row, and the rest of the grid stays empty.
		case 3:
			if(PlayerPrefs.GetInt ("level 24") == 1) {
				if(GUI.Button(new Rect(sw*0.18f, sh*0.2f,sw*0.12f, sh*0.2f), "25", mySkin.customStyles[0])) {
					menuback.loadbar = true;
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					Application.LoadLevel("level 25");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.18f, sh*0.2f,sw*0.12f, sh*0.2f),locker);
			}

			//level 26
			if(PlayerPrefs.GetInt ("level 25") == 1) {
				if(GUI.Button(new Rect(sw*0.33f, sh*0.2f,sw*0.12f, sh*0.2f), "26", mySkin.customStyles[0])) {
					menuback.loadbar = true;
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					Application.LoadLevel("level 26");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.33f, sh*0.2f,sw*0.12f, sh*0.2f),locker);
			}

			//level 27
			if(PlayerPrefs.GetInt ("level 26") == 1) {
				if(GUI.Button(new Rect(sw*0.48f, sh*0.2f,sw*0.12f, sh*0.2f), "27", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 27");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.48f, sh*0.2f,sw*0.12f, sh*0.2f),locker);
			}

			//level 28
			if(PlayerPrefs.GetInt ("level 27") == 1) {
				if(GUI.Button(new Rect(sw*0.63f, sh*0.2f,sw*0.12f, sh*0.2f), "28", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 28");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.63f, sh*0.2f,sw*0.12f, sh*0.2f),locker);
			}

			//level 29
			if(PlayerPrefs.GetInt ("level 28") == 1) {
				if(GUI.Button(new Rect(sw*0.18f, sh*0.45f,sw*0.12f, sh*0.2f), "29", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 29");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.18f, sh*0.45f,sw*0.12f, sh*0.2f), locker);
			}

			//level 30
			if(PlayerPrefs.GetInt ("level 29") == 1) {
				if(GUI.Button(new Rect(sw*0.33f, sh*0.45f,sw*0.12f, sh*0.2f), "30", mySkin.customStyles[0])) {
					GetComponent<AudioSource>().PlayOneShot (buttonclik);
					menuback.loadbar = true;
					Application.LoadLevel("level 30");
				}
			}
			else {
				GUI.DrawTexture(new Rect(sw*0.33f, sh*0.45f,sw*0.12f, sh*0.2f), locker);
			}

			// A counter value outside 1 to 3 matches no case, so only the background and arrows
			// are drawn. The next arrow resets any value of 3 or more back to 1.
			break;
		}
	}
}
