/*
 * Drives the host program's scenes with scripted steps and checks what they record: loads, sounds,
 * ads, opened addresses, saved preferences, drawn GUI lines and object positions. Play takes a
 * scene name and steps such as press, click, key, touch, frames, screen and show, and returns the
 * recorded lines in order. Events keeps the event lines from those lines, and At reads the numbers
 * of the last show line for a named object: x, y, z and rotation. Fresh can be called again inside
 * a test, with preference entries that mark levels cleared or set music, before a later Play.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

/// <summary>One test a job of ../shared/JOBS.md, through the host program's scene for it.</summary>
public class JobTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so each test starts from empty preferences and
	/// fresh engine state.
	/// </summary>
	public JobTests() { Fresh(); }

	[Fact]
	public void StartScreenShowsAdsOpensLinksAndQuitsFromTheExitBox()
	{
		// Starting the scene gives the two ad lines. Then Play gives one load, and Rate, More,
		// Facebook and Twitter each open one address, in press order.
		Assert.Equal(new[] { "ad StartApp init", "ad StartApp load", "load 2", "url https://play.google.com/store/apps/details?id=com.example.parking.game",
			"url https://play.google.com/store/apps/developer?id=Example+Studio", "url https://www.facebook.com/example.studio", "url https://twitter.com/example_studio" },
			Play("start", "press Play", "press Rate", "press More", "press Facebook", "press Twitter"));
		// Starting with empty preferences writes music on, so Prefs holds exactly that one entry.
		Assert.Equal("MusicOn=True\n", Prefs);
		// Escape shows another ad, then loads one again, and opens the exit box. The screen step
		// lists its yes and no buttons, and pressing yes quits.
		Assert.Equal(new[] { "ad StartApp init", "ad StartApp load", "ad StartApp show", "ad StartApp load", "ui yes", "ui no", "quit" },
			Play("start", "key Escape", "screen", "press yes"));
	}

	[Fact]
	public void MainMenuTurnsMusicOffPlaysOpensLinksAndQuits()
	{
		// The first click hits the music button, and the next three hit the left column. After
		// Escape, the click at 420,450 is the quit box's yes.
		string[] lines = Play("mainmenu", "click 1150 650", "screen", "click 100 400", "click 100 500", "click 100 600", "key Escape", "click 420 450");
		// After the music click, the same button is drawn with the music-off texture.
		Assert.Contains("Button 1088,612 192x108 \"\" [texture musicOffText] [style 2]", lines);
		Assert.Equal("MusicOn=False\n", Prefs);
		// Turning music off saves the preference, pauses the global listener and disables the
		// menu's own AudioSource.
		Assert.True(AudioListener.pause);
		Assert.False(GameObject.Find("mainmenu").GetComponent<AudioSource>().enabled);
		Assert.Equal(new[] { "load 1", "url https://play.google.com/store/apps/developer?id=Game+Plan",
			"url https://play.google.com/store/apps/details?id=com.symetro.carparking.real.free", "quit" }, Events(lines));
	}

	[Fact]
	public void ModeSelectionLoadsNormalModeAndTheUnlockedSecondMode()
	{
		// Clearing level 30 unlocks the second mode; without it, the click at 900,450 loads
		// nothing.
		Fresh("level 30=1");
		Assert.Equal(new[] { "load 1", "load 33" }, Play("modes", "click 900 280", "click 900 450"));
	}

	[Fact]
	public void LevelSelectionLoadsLevelOneWithClickAndLoadingScreen()
	{
		string[] lines = Play("levels", "click 300 200", "screen", "key Escape");
		// Escape from the level list loads scene 0. The full-screen loading texture is drawn after
		// a level is picked.
		Assert.Equal(new[] { "load \"level 1\"", "sound buttonclik", "load 0" }, Events(lines));
		Assert.Contains("Texture 0,0 1280x720 [texture loadinbar]", lines);
	}

	[Fact]
	public void EnhancedLevelSelectionLoadsLevelThirtyOne()
	{
		// The second list starts at level 31, so its first button loads level 31 instead of level
		// 1.
		Assert.Equal(new[] { "load \"level 31\"", "sound buttonclik" }, Play("levels2", "click 300 200"));
	}

	[Fact]
	public void LevelManagerLoadsAnUnlockedLevelAfterTheSpinnerAndPages()
	{
		// Clearing level 1 unlocks button 2. After 95 frames only the spinner has shown, and by
		// 100 frames the level has loaded, so the delay falls between those counts.
		Fresh("level 1=1");
		Assert.Equal(new[] { "spinner" }, Play("levelmanager", "press 2", "frames 95"));
		// Pages hold fifteen buttons and are named by their highest level. Right hides Page 15 and
		// shows Page 30.
		string[] lines = Play("levelmanager", "press 2", "frames 100", "press Right", "show Page 15", "show Page 30", "key Escape");
		Assert.Equal(new[] { "spinner", "load \"level 2\"", "load 0" }, Events(lines));
		Assert.Contains("Page 15 at 0,0,0 rotation 0 active False", lines);
		Assert.Contains("Page 30 at 0,0,0 rotation 0 active True", lines);

		// The buttons are found also where they are children of the pages.
		Fresh("level 20=1");
		Play("levelmanager");
		// The scene's manager is disabled so that only the new one, added after the buttons move,
		// sets interactability.
		GameObject.Find("LevelManager").GetComponent<LevelManager>().enabled = false;
		GameObject[] pages = Engine.Objects.Where(o => o.name.StartsWith("Page ")).ToArray();
		// With level 20 cleared, button 21 goes under pages[(21 - 1) / 15] = pages[1].
		foreach (GameObject button in Engine.Objects.Where(o => int.TryParse(o.name, out _)).ToList())
			button.transform.parent = pages[(int.Parse(button.name) - 1) / 15].transform;
		// Everything is activated so the new manager meets active buttons and pages.
		foreach (GameObject o in Engine.Objects)
			o.SetActive(true);
		new GameObject("Paged").AddComponent<LevelManager>();
		// One frame lets the new component start and set each button.
		Engine.Frame();
		Assert.True(Engine.Objects.Single(o => o.name == "21").GetComponent<Button>().interactable);
	}

	[Fact]
	public void TractorLevelsLoadLevelOneWithAGrowingBarAndGoBack()
	{
		// The two screen steps catch the bar growing from 58 to 115 pixels wide while Level1 loads
		// asynchronously. The click at 150,640 goes back to Menu.
		string[] lines = Play("tractorlevels", "click 350 200", "screen", "screen", "click 150 640");
		Assert.Equal(new[] { "load async \"Level1\"", "load \"Menu\"" }, Events(lines));
		Assert.Equal(new[] { "Texture 128,576 58x72 [texture progressBar]", "Texture 128,576 115x72 [texture progressBar]" },
			lines.Where(l => l.Contains("progressBar")).Take(2));
	}

	[Fact]
	public void TractorMenuSlidesToTheNextTractorBuysItAndPlays()
	{
		// The right arrow starts a slide that 60 frames finish, leaving Menu at x 25. The first
		// click at 1100,670 buys the tractor shown at 5,000$, the second loads LevelsMenu, and
		// Escape loads MainMenu.
		string[] lines = Play("tractors", "click 1150 350", "frames 60", "show Menu", "screen", "click 1100 670", "click 1100 670", "key Escape");
		Assert.Equal(new float[] { 25, 0, 0, 0 }, At(lines, "Menu"));
		Assert.Contains("Label 448,122 64x14 \"2\" [style 6]", lines);
		Assert.Contains("Box 1024,432 230x180 \"5,000$\" [style 9]", lines);
		Assert.Equal(5000, Menu.points);
		Assert.Equal(new[] { "load \"LevelsMenu\"", "load \"MainMenu\"" }, Events(lines));

		// A movement shorter than a few frames still ends on the next tractor.
		Play("tractors");
		Menu menu = GameObject.Find("Menu").GetComponent<Menu>();
		// With a movement time of 0.05 s, the slide ends within the ten frames and must still stop
		// at exactly x 25.
		menu.MOVEMENT_TIME = 0.05f;
		Engine.Click(1150, 350);
		for (int i = 0; i < 10; i++)
			Engine.Frame();
		Assert.Equal(25, menu.transform.position.x);
	}

	[Fact]
	public void TruckSelectionMovesTheCameraAndPaintsTheChosenTruck()
	{
		// Each right click moves the camera one truck along, to x 50 after the first. Three clicks
		// reach a truck that needs no cleared level; selecting it loads scene 33 and paints the
		// shown truck red.
		string[] lines = Play("trucks", "click 1100 460", "show Main Camera", "click 1100 460", "click 1100 460", "click 600 600", "show truck");
		Assert.Equal(new[] { 50, 2.2f, 0.69f, 0 }, At(lines, "Main Camera"));
		Assert.Equal(new[] { "load 33" }, Events(lines));
		Assert.Matches("^truck at 0,0,5 rotation [0-9.]+ active True material red$", lines.Last());
	}

	[Fact]
	public void TruckDrivesBrakesReversesAndSteers()
	{
		// Accelerate, Release, GearStep and BackToTrailer are step lists that Join flattens
		// together with single steps. Touch 3 at 1020,60 brakes: both brake lights read light 5
		// while it is held and light 0 after.
		string[] lines = Play("level", Join(Accelerate, "frames 50", "show truck", Release, "touch 3 Began 1020 60", "frames 20", "show brakelight1", "show brakelight2",
			"touch 3 Ended 1020 60", "frames 30", "show truck", "show brakelight1", "frames 10", "show truck"));
		Assert.True(At(lines, "truck")[2] > 2);
		Assert.Contains(lines, l => l.StartsWith("brakelight1 at") && l.Contains("light 5"));
		Assert.Contains(lines, l => l.StartsWith("brakelight2 at") && l.Contains("light 5"));
		Assert.Contains(lines, l => l.StartsWith("brakelight1 at") && l.Contains("light 0"));
		// The second and last truck lines being equal shows that the truck has stopped after
		// braking.
		Assert.Equal(lines.Where(l => l.StartsWith("truck at")).ElementAt(1), lines.Last());

		// Two gear steps reach revers, so accelerating moves the truck backwards along z.
		Assert.True(At(Play("level", Join(GearStep, GearStep, Accelerate, "frames 30", "show truck")), "truck")[2] < -0.5f);

		// Dragging touch 3 from 224,400 to 400,224 holds the wheel turned. Driving 100 frames then
		// gives positive x and a rotation between 5 and 90 degrees.
		float[] turned = At(Play("level", "touch 3 Began 224 400", "touch 3 Moved 400 224", Accelerate[0], "frames 100", "show truck"), "truck");
		Assert.True(turned[0] > 0.5f && turned[3] > 5 && turned[3] < 90);

		// The accelerator let go on the frame the released wheel comes back to the middle.
		float[] lifted = At(Play("level", Accelerate[0], "touch 3 Began 224 400", "touch 3 Moved 400 300", "touch 3 Ended 400 300", "frames 4", Release[0],
			"frames 150", "show truck"), "truck");
		// z stays under 1 after 150 frames, so the release four frames after the wheel is let go
		// took effect.
		Assert.True(lifted[2] < 1);
	}

	[Fact]
	public void ReachingTheEndpointPlaysTheClearedSoundAndStopsTime()
	{
		// The two truck lines, ten frames apart, are identical, which shows that time stopped at
		// the endpoint.
		string[] lines = Play("level", Join(Accelerate, "frames 300", "show truck", "frames 10", "show truck"));
		Assert.Equal(new[] { "sound levelcleared", "sound levelcleared" }, Events(lines));
		Assert.True(gamemain.gamesucess);
		Assert.Equal(0, Time.timeScale);
		Assert.Single(lines.Where(l => l.StartsWith("truck at")).Distinct());
	}

	[Fact]
	public void TrailerHitchedAndDrivenToTheEndpointClearsTheLevel()
	{
		// BackToTrailer reaches the trailer, and the click at 300,100 hitches it. A gear step and
		// acceleration then drive both to the endpoint, and the last two clicks hit the result
		// box.
		string[] lines = Play("trailer", Join(BackToTrailer, "click 300 100", "frames 100", GearStep, Accelerate, "frames 250", "show trailer", "show truck",
			"click 600 320", "click 600 430"));
		// Hitched, the trailer sits 6.16 behind the truck in z, compared to two decimals.
		Assert.Equal(At(lines, "truck")[2] - 6.16f, At(lines, "trailer")[2], 2);
		Assert.Equal("level 1=1\n", Prefs);
		// Distinct collapses repeated event lines, keeping each one at its first position.
		Assert.Equal(new[] { "ad Unity init YOUR_GAME_ID", "sound levelcleared", "ad Unity show", "log level 1", "load 2", "load 0" },
			Events(lines).Distinct());
	}

	[Fact]
	public void LevelThirtyClearedStoresItAndEntersTheNextMode()
	{
		// PlayAt opens scene level30 as level 30, the name the saved key and the log use. The
		// click at 600,500 is ENTER, which loads scene 32.
		string[] lines = PlayAt("level30", "level 30", Join(Accelerate, "frames 300", "screen", "click 600 500"));
		Assert.Contains("Button 550,468 256x77 \"ENTER\" [style 1]", lines);
		Assert.Equal("level 30=1\n", Prefs);
		Assert.Equal(new[] { "sound levelcleared", "log level 30", "load 32" }, Events(lines).Distinct());
	}

	[Fact]
	public void PracticeCyclesGearsShowsGameOverAnimatesAndTurns()
	{
		// Clicks on the gear button at 1080,370 change its label from forword to reverse. The 49
		// frames between the two truck lines turn it by 20 degrees, and the click at 600,350 loads
		// scene 1.
		string[] lines = Play("practice", "click 1080 370", "screen", "click 1080 370", "click 1080 370", "screen", "show truck", "frames 49", "show truck", "click 600 350");
		Assert.Equal(new[] { "Button 1024,324 128x108 \"forword\"", "Button 1024,324 128x108 \"reverse\"" }, lines.Where(l => l.StartsWith("Button 1024")));
		Assert.Contains("Box 384,128 512x512 \"Game Over\"", lines);
		Assert.Equal(new[] { "animation up", "load 1" }, Events(lines));
		// Index 3 of At's result is the rotation.
		float[] turns = lines.Where(l => l.StartsWith("truck at")).Select(l => At(new[] { l }, "truck")[3]).ToArray();
		Assert.Equal(20, turns[1] - turns[0], 1);
	}

	[Fact]
	public void BallRollsIntoTheHookAndJumps()
	{
		// Pushing forward for 70 frames rolls the ball into the hook. The hook becomes its parent
		// and joins its Rigidbody with the ConfigurableJoint.
		string[] lines = Play("ball", "axis Vertical 1", "frames 70", "show Ball");
		Assert.EndsWith("parent hook", lines.Last());
		Assert.Same(GameObject.Find("Ball").GetComponent<Rigidbody>(), GameObject.Find("hook").GetComponent<ConfigurableJoint>().connectedBody);

		// lines[0] is taken ten frames after the jump and must be above 0.5. At reads the last
		// Ball line, taken after landing at y 0.
		lines = Play("ball", "button Jump", "frames 10", "show Ball", "frames 100", "show Ball");
		Assert.True(At(new[] { lines[0] }, "Ball")[1] > 0.5f);
		Assert.Equal(0, At(lines, "Ball")[1]);
	}

	[Fact]
	public void PlatformerRunsSlowerCrouchingAndJumps()
	{
		// Running 49 frames reaches x 10, and 49 crouched frames add only 3.6. Once the crouch and
		// the axis are released, a jump lifts y above 0.5 within 5 frames.
		string[] lines = Play("platformer", "axis Horizontal 1", "frames 49", "show Player", "hold LeftControl", "frames 49", "show Player",
			"release LeftControl", "axis Horizontal 0", "button Jump", "frames 5", "show Player");
		float[] run = At(new[] { lines[0] }, "Player"), crouched = At(new[] { lines[1] }, "Player"), jumped = At(lines, "Player");
		// A precision of 0 compares rounded whole numbers.
		Assert.Equal(10, run[0], 0);
		Assert.Equal(3.6f, crouched[0] - run[0], 0);
		Assert.True(jumped[1] > 0.5f);
	}

	[Fact]
	public void ActivatorShowsOnlyTheNextCameraAndWraps()
	{
		// One press shows FollowCamera and hides FixedCamera. After three presses, FixedCamera is
		// active again and FreeLookCamera hidden, so the cycle wraps.
		string[] lines = Play("activator", "button NextCamera", "show CameraName", "show FixedCamera", "show FollowCamera", "button NextCamera", "button NextCamera",
			"show CameraName", "show FixedCamera", "show FreeLookCamera");
		Assert.Equal(new[] { "CameraName at 0,0,0 rotation 0 active True text \"FollowCamera\"", "FixedCamera at 0,0,0 rotation 0 active False",
			"FollowCamera at 0,0,0 rotation 0 active True", "CameraName at 0,0,0 rotation 0 active True text \"FixedCamera\"",
			"FixedCamera at 0,0,0 rotation 0 active True", "FreeLookCamera at 0,0,0 rotation 0 active False" }, lines);
	}
}
