/*
 * Draws a paged level-select screen with Unity's immediate-mode GUI, showing 30 level buttons in
 * pages of up to nine on a three-by-three grid. OnGUI rebuilds the whole screen on every GUI event
 * and reads unlock flags and star ratings from PlayerPrefs each time, so the menu always shows
 * saved progress without caching it. Level N+1 becomes clickable only when the key "LevelN" holds
 * 1, while level 1 is always open. Clicking a level starts an asynchronous scene load and sets
 * loadingLevel, after which every later OnGUI pass draws a progress bar from the stored
 * AsyncOperation. All layout depends on sw and sh, which stay 0 until Start has run.
 */
using UnityEngine;

/// <summary>
/// Unity calls Start once, then calls OnGUI possibly several times per frame (once per GUI event),
/// so all drawing and click handling happen in OnGUI.
/// </summary>
public class LevelsMenu : MonoBehaviour
{
	/// <summary>
	/// Skin assigned in the Inspector. Its customStyles array must hold at least 18 entries because
	/// OnGUI indexes up to 17 (it uses 0, 1, 4, 5, 10, 11, 12, 15, 16 and 17), otherwise the first
	/// OnGUI pass throws an index error.
	/// </summary>
	public  GUISkin menuSkin;
	private Vector3 scale;
	/// <summary>
	/// Screen width in pixels, captured in Start. Every rectangle is a fraction of it, so an x of
	/// 0.22 on a 640-wide screen is 140.8 px.
	/// </summary>
	private	float sw;
	/// <summary>
	/// Screen height in pixels, captured in Start. On a 1136-high screen, a y of 0.225 gives 255.6
	/// px and a height of 0.15 gives 170.4 px.
	/// </summary>
	private	float sh;
	/// <summary>
	/// Current page, from 1 to 4. The arrow buttons keep it in that range, and the switch in OnGUI
	/// uses it to pick which levels to draw. The field initializer resets it to 1 whenever the
	/// component is created, so the page is not kept across scene loads.
	/// </summary>
	private int mode = 1;
	private float originalWidth = 640f;  // Design original width for your GUI
    private float originalHeight = 1136f;
	/// <summary>
	/// Texture stretched horizontally to show load progress. It is assigned in the Inspector and
	/// drawn only while loadingLevel is true.
	/// </summary>
	public Texture2D progressBar;
	/// <summary>
	/// Handle of the scene load started by a level button. It is null until a level is clicked, so
	/// it may only be read once loadingLevel is true.
	/// </summary>
	private AsyncOperation async;
	/// <summary>
	/// Copy of async.progress, refreshed on each OnGUI pass while a load is running.
	/// </summary>
	private float progress;
	/// <summary>
	/// Guard for the progress bar. Each level button handler sets it to true together with async,
	/// so OnGUI never reads async before a load exists.
	/// </summary>
	private bool loadingLevel;

	// Use this for initialization
	void Start ()
	{
		// Screen size is read only once, here. The layout therefore keeps this resolution for the
		// lifetime of the component, and a later resize or orientation change does not move the
		// controls.
		sw = Screen.width;
		sh = Screen.height;
		// Starts with no load in progress, so no progress bar is drawn until a level is picked.
		loadingLevel = false;
	}
	
	void Update ()
	{

	}

	/// <summary>
	/// Runs for every GUI event (layout, repaint, input), so it can run several times per frame.
	/// Every control must be issued on every pass, and GUI.Button returns true only on the pass
	/// that handles the click. Draw order is: header, page arrows, footer with Back, the current
	/// page's grid, then the progress bar. Controls drawn later render over earlier ones.
	/// </summary>
	void OnGUI ()
	{
		// Header strip across the top 15% of the screen. It is drawn first so every later control
		// lies above it.
		GUI.Box (new Rect (0, 0, sw, sh*0.15f), "", menuSkin.customStyles[0]);
		
		// Previous-page arrow at the left edge. GUI.Button is evaluated before mode>1, so the
		// arrow is still drawn on page 1 and a click there is simply ignored. Swapping the
		// operands would skip the Button call and hide the arrow on page 1. Example: on page 2 a
		// click sets mode to 1.
		if (GUI.Button (new Rect (sw*0.05f, sh*0.45f, sw*0.1f, sh*0.15f), "", menuSkin.customStyles[4]) && mode>1)
			mode--;
		// Next-page arrow at the right edge. Its x of 0.85 plus width 0.1 leaves the same 5%
		// margin as the left arrow. The mode<4 check stops paging at page 4, the last case in the
		// switch.
		if (GUI.Button (new Rect (sw*0.85f, sh*0.45f, sw*0.1f, sh*0.15f), "", menuSkin.customStyles[5]) && mode<4)
			mode++;

		// Footer band over the bottom 20% of the screen, carrying the title text. The Back button
		// and the progress bar are drawn over it afterwards.
		GUI.Box (new Rect (0, sh*0.8f, sw, sh*0.2f), "T r a c t o r  P a r k i n g  3 d", menuSkin.customStyles[0]);
		
		// Back button inside the footer, 5% from the left edge, 0.2 by 0.1 of the screen, using
		// style 1.
		if (GUI.Button (new Rect (sw*0.05f, sh*0.85f, sw*0.2f, sh*0.1f), "Back", menuSkin.customStyles[1]))
		{
			// Loads the scene named Menu synchronously. The name must match a scene included in
			// the build settings.
			Application.LoadLevel ("Menu");
		}

	// Each page shows up to nine levels on the same three-by-three grid. Button columns start at x
	// 0.22, 0.42 and 0.62, rows start at y 0.225, 0.425 and 0.625, and each button is 0.15 by 0.15
	// of the screen. Page p holds levels 9(p-1)+1 to 9p, so page 4 has only levels 28 to 30.
	switch (mode)
	{
	// Page 1 holds levels 1 to 9. Level 1 has no unlock check, so it is clickable even when no
	// progress has been saved.
	case 1:
		// Star badge for level 1, centred under its button: the button centre x is 0.22 + 0.15/2 =
		// 0.295 and the badge centre is 0.245 + 0.1/2 = 0.295. The badge top at y 0.35 overlaps
		// the lower part of the button, which spans 0.225 to 0.375. Stored value 1 draws style 16.
		if (PlayerPrefs.GetInt("Level1_star") == 1)
			GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);
		// Stored value 2 draws style 15 in the same rectangle.
		if (PlayerPrefs.GetInt("Level1_star") == 2)
			GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
		// Stored value 3 draws style 17 in the same rectangle.
		if (PlayerPrefs.GetInt("Level1_star") == 3)
			GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
		// Any other value, including the 0 that PlayerPrefs.GetInt returns for a key never saved,
		// falls back to style 12. Exactly one of the four checks matches, so exactly one badge is
		// drawn for each unlocked level.
		if (PlayerPrefs.GetInt("Level1_star") != 1 && PlayerPrefs.GetInt("Level1_star") != 2 && PlayerPrefs.GetInt("Level1_star") != 3)
			GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

		// Level 1 button. It is drawn after its badge, so the button renders over the badge where
		// the two overlap.
		if (GUI.Button(new Rect(sw*0.22f, sh*0.225f, sw*0.15f, sh*0.15f), "1", menuSkin.customStyles[10]))
		{
			// The flag and async are both set in this handler, so the flag is never true while
			// async is unset. On the following OnGUI passes the flag turns on the progress bar.
			loadingLevel = true;
			// Starts loading the scene Level1 in the background. This menu stays on screen and
			// keeps drawing until the load completes and the new scene replaces it.
			async = Application.LoadLevelAsync("Level1");
		}

		// Level 2 unlocks when the key Level1 equals 1. Any other value draws a blank style-11
		// button in the same spot instead, and its empty body means clicking a locked level does
		// nothing. Every later slot repeats this rule: level N+1 is gated by the key LevelN.
		if (PlayerPrefs.GetInt("Level1") == 1)
		{
			// Badge for level 2 in the middle column at x 0.45, in the same row as level 1 (y
			// 0.35), using the same value-to-style mapping.
			if (PlayerPrefs.GetInt("Level2_star") == 1)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level2_star") == 2)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level2_star") == 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level2_star") != 1 && PlayerPrefs.GetInt("Level2_star") != 2 && PlayerPrefs.GetInt("Level2_star") != 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), "2", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level2");
			}
		}
			else if (GUI.Button(new Rect(sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 3 needs Level2 equal to 1. It sits in the right column, with the badge at x 0.645
		// and the button at x 0.62, whose centres both fall at 0.695.
		if (PlayerPrefs.GetInt("Level2") == 1)
		{
			if (PlayerPrefs.GetInt("Level3_star") == 1)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level3_star") == 2)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level3_star") == 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level3_star") != 1 && PlayerPrefs.GetInt("Level3_star") != 2 && PlayerPrefs.GetInt("Level3_star") != 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), "3", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level3");
			}
		}
			else if (GUI.Button(new Rect(sw*0.60f, sh*0.225f, sw*0.2f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 4 starts the second row. Button y moves from 0.225 to 0.425 and badge y from 0.35
		// to 0.55, a step of 0.2, while the column positions repeat.
		if (PlayerPrefs.GetInt("Level3") == 1)
		{
			if (PlayerPrefs.GetInt("Level4_star") == 1)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level4_star") == 2)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level4_star") == 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level4_star") != 1 && PlayerPrefs.GetInt("Level4_star") != 2 && PlayerPrefs.GetInt("Level4_star") != 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.22f, sh*0.425f, sw*0.15f, sh*0.15f), "4", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level4");
			}
		}
			else if (GUI.Button(new Rect(sw*0.22f, sh*0.425f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 5 sits in the middle of the second row and is gated by the key Level4.
		if (PlayerPrefs.GetInt("Level4") == 1)
		{
			if (PlayerPrefs.GetInt("Level5_star") == 1)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level5_star") == 2)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level5_star") == 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level5_star") != 1 && PlayerPrefs.GetInt("Level5_star") != 2 && PlayerPrefs.GetInt("Level5_star") != 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.42f, sh*0.425f, sw*0.15f, sh*0.15f), "5", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level5");
			}
		}
			else if (GUI.Button(new Rect(sw*0.42f, sh*0.425f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}
			
		// Level 6 ends the second row and is gated by the key Level5.
		if (PlayerPrefs.GetInt("Level5") == 1)
		{
			if (PlayerPrefs.GetInt("Level6_star") == 1)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level6_star") == 2)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level6_star") == 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level6_star") != 1 && PlayerPrefs.GetInt("Level6_star") != 2 && PlayerPrefs.GetInt("Level6_star") != 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.62f, sh*0.425f, sw*0.15f, sh*0.15f), "6", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level6");
			}
		}
			else if (GUI.Button(new Rect(sw*0.62f, sh*0.425f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 7 opens the third row at button y 0.625 and badge y 0.75. On a 1136-high screen
		// the badge spans 852 to 908.8 px, ending exactly where the footer band begins (0.8 × 1136
		// = 908.8).
		if (PlayerPrefs.GetInt("Level6") == 1)
		{
			if (PlayerPrefs.GetInt("Level7_star") == 1)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level7_star") == 2)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level7_star") == 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level7_star") != 1 && PlayerPrefs.GetInt("Level7_star") != 2 && PlayerPrefs.GetInt("Level7_star") != 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.22f, sh*0.625f, sw*0.15f, sh*0.15f), "7", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level7");
			}
		}
			else if (GUI.Button(new Rect(sw*0.22f, sh*0.625f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 8 is in the middle of the third row and is gated by the key Level7.
		if (PlayerPrefs.GetInt("Level7") == 1)
		{
			if (PlayerPrefs.GetInt("Level8_star") == 1)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level8_star") == 2)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level8_star") == 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level8_star") != 1 && PlayerPrefs.GetInt("Level8_star") != 2 && PlayerPrefs.GetInt("Level8_star") != 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.42f, sh*0.625f, sw*0.15f, sh*0.15f), "8", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level8");
			}
		}
			else if (GUI.Button(new Rect(sw*0.42f, sh*0.625f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 9 is the last slot on page 1 and is gated by the key Level8. Its own key, Level9,
		// in turn unlocks the first slot of page 2.
		if (PlayerPrefs.GetInt("Level8") == 1)
		{
			if (PlayerPrefs.GetInt("Level9_star") == 1)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level9_star") == 2)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level9_star") == 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level9_star") != 1 && PlayerPrefs.GetInt("Level9_star") != 2 && PlayerPrefs.GetInt("Level9_star") != 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.62f, sh*0.625f, sw*0.15f, sh*0.15f), "9", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level9");
			}
		}
			else if (GUI.Button(new Rect(sw*0.62f, sh*0.625f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}
		// Ends page 1. C# does not allow falling through into case 2, so each case needs its own
		// break.
		break;

	// Page 2 holds levels 10 to 18 and reuses the page-1 grid slot for slot, so level 10 sits
	// where level 1 does.
	case 2:
		// Level 10 is in the first slot but, unlike level 1, it is gated, here by the key Level9
		// from the last level of page 1.
		if (PlayerPrefs.GetInt("Level9") == 1)
		{
			// Badge for level 10 reads the key Level10_star and uses the same mapping: 1, 2 and 3
			// give styles 16, 15 and 17, and any other value gives style 12.
			if (PlayerPrefs.GetInt("Level10_star") == 1)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level10_star") == 2)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level10_star") == 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level10_star") != 1 && PlayerPrefs.GetInt("Level10_star") != 2 && PlayerPrefs.GetInt("Level10_star") != 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			// The two-digit label uses the same style 10 and button size as the single-digit
			// labels.
			if (GUI.Button(new Rect(sw*0.22f, sh*0.225f, sw*0.15f, sh*0.15f), "10", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				// The scene name follows the same pattern as every other slot, Level plus the
				// level number, here Level10. Each such scene must be in the build settings.
				async = Application.LoadLevelAsync("Level10");
			}
		}
			else if (GUI.Button(new Rect(sw*0.22f, sh*0.225f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 11 is in the middle column of the first row and is gated by the key Level10.
		if (PlayerPrefs.GetInt("Level10") == 1)
		{
			if (PlayerPrefs.GetInt("Level11_star") == 1)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level11_star") == 2)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level11_star") == 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level11_star") != 1 && PlayerPrefs.GetInt("Level11_star") != 2 && PlayerPrefs.GetInt("Level11_star") != 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), "11", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level11");
			}
		}
			else if (GUI.Button(new Rect(sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 12 ends page 2's first row and is gated by the key Level11.
		if (PlayerPrefs.GetInt("Level11") == 1)
		{
			if (PlayerPrefs.GetInt("Level12_star") == 1)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level12_star") == 2)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level12_star") == 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level12_star") != 1 && PlayerPrefs.GetInt("Level12_star") != 2 && PlayerPrefs.GetInt("Level12_star") != 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), "12", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level12");
			}
		}
			else if (GUI.Button(new Rect(sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 13 begins page 2's second row and is gated by the key Level12.
		if (PlayerPrefs.GetInt("Level12") == 1)
		{
			if (PlayerPrefs.GetInt("Level13_star") == 1)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level13_star") == 2)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level13_star") == 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level13_star") != 1 && PlayerPrefs.GetInt("Level13_star") != 2 && PlayerPrefs.GetInt("Level13_star") != 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.22f, sh*0.425f, sw*0.15f, sh*0.15f), "13", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level13");
			}
		}
			else if (GUI.Button(new Rect(sw*0.22f, sh*0.425f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 14 is in the middle of the second row and is gated by the key Level13.
		if (PlayerPrefs.GetInt("Level13") == 1)
		{
			if (PlayerPrefs.GetInt("Level14_star") == 1)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level14_star") == 2)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level14_star") == 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level14_star") != 1 && PlayerPrefs.GetInt("Level14_star") != 2 && PlayerPrefs.GetInt("Level14_star") != 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.42f, sh*0.425f, sw*0.15f, sh*0.15f), "14", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level14");
			}
		}
			else if (GUI.Button(new Rect(sw*0.42f, sh*0.425f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 15 ends the second row and is gated by the key Level14.
		if (PlayerPrefs.GetInt("Level14") == 1)
		{
			if (PlayerPrefs.GetInt("Level15_star") == 1)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level15_star") == 2)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level15_star") == 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level15_star") != 1 && PlayerPrefs.GetInt("Level15_star") != 2 && PlayerPrefs.GetInt("Level15_star") != 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.62f, sh*0.425f, sw*0.15f, sh*0.15f), "15", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level15");
			}
		}
			else if (GUI.Button(new Rect(sw*0.62f, sh*0.425f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 16 begins the third row and is gated by the key Level15.
		if (PlayerPrefs.GetInt("Level15") == 1)
		{
			if (PlayerPrefs.GetInt("Level16_star") == 1)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level16_star") == 2)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level16_star") == 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level16_star") != 1 && PlayerPrefs.GetInt("Level16_star") != 2 && PlayerPrefs.GetInt("Level16_star") != 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.22f, sh*0.625f, sw*0.15f, sh*0.15f), "16", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level16");
			}
		}
			else if (GUI.Button(new Rect(sw*0.22f, sh*0.625f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 17 is in the middle of the third row and is gated by the key Level16.
		if (PlayerPrefs.GetInt("Level16") == 1)
		{
			if (PlayerPrefs.GetInt("Level17_star") == 1)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level17_star") == 2)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level17_star") == 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level17_star") != 1 && PlayerPrefs.GetInt("Level17_star") != 2 && PlayerPrefs.GetInt("Level17_star") != 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.42f, sh*0.625f, sw*0.15f, sh*0.15f), "17", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level17");
			}
		}
			else if (GUI.Button(new Rect(sw*0.42f, sh*0.625f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 18 is the last slot on page 2 and is gated by the key Level17. Its key Level18
		// opens page 3's first slot.
		if (PlayerPrefs.GetInt("Level17") == 1)
		{
			if (PlayerPrefs.GetInt("Level18_star") == 1)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level18_star") == 2)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level18_star") == 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level18_star") != 1 && PlayerPrefs.GetInt("Level18_star") != 2 && PlayerPrefs.GetInt("Level18_star") != 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.62f, sh*0.625f, sw*0.15f, sh*0.15f), "18", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level18");
			}
		}
			else if (GUI.Button(new Rect(sw*0.62f, sh*0.625f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}
		// Ends page 2.
		break;
		
	// Page 3 holds levels 19 to 27 on the same grid, so level 19 sits where levels 1 and 10 do.
	case 3:
		// Level 19 is gated by the key Level18, which is set for the last level on page 2.
		if (PlayerPrefs.GetInt("Level18") == 1)
		{
			if (PlayerPrefs.GetInt("Level19_star") == 1)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level19_star") == 2)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level19_star") == 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level19_star") != 1 && PlayerPrefs.GetInt("Level19_star") != 2 && PlayerPrefs.GetInt("Level19_star") != 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.22f, sh*0.225f, sw*0.15f, sh*0.15f), "19", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level19");
			}
		}
			else if (GUI.Button(new Rect(sw*0.22f, sh*0.225f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 20 is in the middle of the first row and is gated by the key Level19.
		if (PlayerPrefs.GetInt("Level19") == 1)
		{
			if (PlayerPrefs.GetInt("Level20_star") == 1)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level20_star") == 2)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level20_star") == 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level20_star") != 1 && PlayerPrefs.GetInt("Level20_star") != 2 && PlayerPrefs.GetInt("Level20_star") != 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), "20", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level20");
			}
		}
			else if (GUI.Button(new Rect(sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 21 ends the first row and is gated by the key Level20.
		if (PlayerPrefs.GetInt("Level20") == 1)
		{
			if (PlayerPrefs.GetInt("Level21_star") == 1)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level21_star") == 2)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level21_star") == 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level21_star") != 1 && PlayerPrefs.GetInt("Level21_star") != 2 && PlayerPrefs.GetInt("Level21_star") != 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), "21", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level21");
			}
		}
			else if (GUI.Button(new Rect(sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 22 begins the second row and is gated by the key Level21.
		if (PlayerPrefs.GetInt("Level21") == 1)
		{
			if (PlayerPrefs.GetInt("Level22_star") == 1)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level22_star") == 2)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level22_star") == 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level22_star") != 1 && PlayerPrefs.GetInt("Level22_star") != 2 && PlayerPrefs.GetInt("Level22_star") != 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.22f, sh*0.425f, sw*0.15f, sh*0.15f), "22", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level22");
			}
		}
			else if (GUI.Button(new Rect(sw*0.22f, sh*0.425f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 23 is in the middle of the second row and is gated by the key Level22.
		if (PlayerPrefs.GetInt("Level22") == 1)
		{
			if (PlayerPrefs.GetInt("Level23_star") == 1)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level23_star") == 2)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level23_star") == 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level23_star") != 1 && PlayerPrefs.GetInt("Level23_star") != 2 && PlayerPrefs.GetInt("Level23_star") != 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.42f, sh*0.425f, sw*0.15f, sh*0.15f), "23", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level23");
			}
		}
			else if (GUI.Button(new Rect(sw*0.42f, sh*0.425f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}
			
		// Level 24 ends the second row and is gated by the key Level23.
		if (PlayerPrefs.GetInt("Level23") == 1)
		{
			if (PlayerPrefs.GetInt("Level24_star") == 1)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level24_star") == 2)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level24_star") == 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level24_star") != 1 && PlayerPrefs.GetInt("Level24_star") != 2 && PlayerPrefs.GetInt("Level24_star") != 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.55f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.62f, sh*0.425f, sw*0.15f, sh*0.15f), "24", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level24");
			}
		}
			else if (GUI.Button(new Rect(sw*0.62f, sh*0.425f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 25 begins the third row and is gated by the key Level24.
		if (PlayerPrefs.GetInt("Level24") == 1)
		{
			if (PlayerPrefs.GetInt("Level25_star") == 1)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level25_star") == 2)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level25_star") == 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level25_star") != 1 && PlayerPrefs.GetInt("Level25_star") != 2 && PlayerPrefs.GetInt("Level25_star") != 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.22f, sh*0.625f, sw*0.15f, sh*0.15f), "25", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level25");
			}
		}
			else if (GUI.Button(new Rect(sw*0.22f, sh*0.625f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 26 is in the middle of the third row and is gated by the key Level25.
		if (PlayerPrefs.GetInt("Level25") == 1)
		{
			if (PlayerPrefs.GetInt("Level26_star") == 1)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level26_star") == 2)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level26_star") == 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level26_star") != 1 && PlayerPrefs.GetInt("Level26_star") != 2 && PlayerPrefs.GetInt("Level26_star") != 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.42f, sh*0.625f, sw*0.15f, sh*0.15f), "26", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level26");
			}
		}
			else if (GUI.Button(new Rect(sw*0.42f, sh*0.625f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}
			
		// Level 27 is the last slot on page 3 and is gated by the key Level26.
		if (PlayerPrefs.GetInt("Level26") == 1)
		{
			if (PlayerPrefs.GetInt("Level27_star") == 1)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level27_star") == 2)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level27_star") == 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level27_star") != 1 && PlayerPrefs.GetInt("Level27_star") != 2 && PlayerPrefs.GetInt("Level27_star") != 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.75f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.62f, sh*0.625f, sw*0.15f, sh*0.15f), "27", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level27");
			}
		}
			else if (GUI.Button(new Rect(sw*0.62f, sh*0.625f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}
		// Ends page 3.
		break;

	// Page 4 fills only the top row, with levels 28 to 30. The two lower rows stay empty on this
	// page.
	case 4:
		// Level 28 is gated by the key Level27 from the last slot on page 3.
		if (PlayerPrefs.GetInt("Level27") == 1)
		{
			if (PlayerPrefs.GetInt("Level28_star") == 1)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level28_star") == 2)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level28_star") == 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level28_star") != 1 && PlayerPrefs.GetInt("Level28_star") != 2 && PlayerPrefs.GetInt("Level28_star") != 3)
				GUI.Box(new Rect(sw*0.245f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.22f, sh*0.225f, sw*0.15f, sh*0.15f), "28", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level28");
			}
		}
			else if (GUI.Button(new Rect(sw*0.22f, sh*0.225f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 29 is in the middle column and is gated by the key Level28.
		if (PlayerPrefs.GetInt("Level28") == 1)
		{
			if (PlayerPrefs.GetInt("Level29_star") == 1)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level29_star") == 2)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level29_star") == 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level29_star") != 1 && PlayerPrefs.GetInt("Level29_star") != 2 && PlayerPrefs.GetInt("Level29_star") != 3)
				GUI.Box(new Rect(sw*0.45f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), "29", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level29");
			}
		}
			else if (GUI.Button(new Rect(sw*0.42f, sh*0.225f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}

		// Level 30 is the last level in the menu and is gated by the key Level29. No button here
		// reads the key Level30.
		if (PlayerPrefs.GetInt("Level29") == 1)
		{
			if (PlayerPrefs.GetInt("Level30_star") == 1)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[16]);			
	  		if (PlayerPrefs.GetInt("Level30_star") == 2)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[15]);
			if (PlayerPrefs.GetInt("Level30_star") == 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[17]);
			if (PlayerPrefs.GetInt("Level30_star") != 1 && PlayerPrefs.GetInt("Level30_star") != 2 && PlayerPrefs.GetInt("Level30_star") != 3)
				GUI.Box(new Rect(sw*0.645f, sh*0.35f, sw*0.1f, sh*0.05f), "", menuSkin.customStyles[12]);

			if (GUI.Button(new Rect(sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), "30", menuSkin.customStyles[10]))
			{
				loadingLevel = true;
				async = Application.LoadLevelAsync("Level30");
			}
		}
			else if (GUI.Button(new Rect(sw*0.62f, sh*0.225f, sw*0.15f, sh*0.15f), "", menuSkin.customStyles[11])){}
		// Ends page 4.
		break;


	// Reached only if mode leaves the range 1 to 4, which the arrow checks prevent. It logs to the
	// console and draws no grid.
	default: print ("Incorrect intelligence level.");break;
	}



		// Checked after the grid so the bar is drawn on top of everything else. On the pass where
		// a level is clicked the flag is already true, so the bar appears in that same pass.
		if (loadingLevel)
        {
            // AsyncOperation.progress rises from 0 towards 1 as the scene loads.
            progress = async.progress; 
            // The bar starts at x 0.1 and its width is 0.9 of the screen times the clamped
            // progress. For example, half way on a 640-wide screen gives 640 × 0.9 × 0.5 = 288 px.
            // Clamp01 keeps the width between 0 and 0.9 of the screen, so a full bar ends at the
            // right edge. It covers y 0.8 to 0.9, over the footer and the Back button.
            GUI.DrawTexture (new Rect (sw*0.1f, sh*0.8f, sw*0.9f * Mathf.Clamp01 (progress), sh*0.1f), progressBar);
        }

	}//onGui
}//class
