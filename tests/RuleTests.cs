/*
 * Checks the rules the scene flows rest on, mostly as a refused case followed by an allowed one. A
 * locked level, mode or truck yields no events, and then Fresh with the unlocking preference lets
 * the same input load. It also covers page limits, purchases with too few points, gear order, the
 * hitch, the three ways a level ends (cleared, crash and timer) and the exit boxes. As in
 * JobTests, exact recorded text, coordinates and style numbers are part of each check.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>The rules the jobs rest on: locks, paging, purchases, gears, the hitch, and how a
/// level ends.</summary>
public class RuleTests
{
	/// <summary>
	/// Each test starts from empty preferences, which the alone-notice test relies on when it
	/// expects Prefs to be empty.
	/// </summary>
	public RuleTests() { Fresh(); }

	[Theory]
	[InlineData("levels", "level 1", "level 2")]
	[InlineData("levels2", "level 31", "level 32")]
	public void LevelSelectionKeepsALevelLockedUntilTheOneBeforeIsCleared(string scene, string cleared, string next)
	{
		// The click at 500,200 hits the second button; locked, it draws the locker texture there
		// and loads nothing.
		string[] locked = Play(scene, "click 500 200", "screen");
		Assert.Empty(Events(locked));
		Assert.Contains("Texture 422,144 154x144 [texture locker]", locked);
		// Clearing the list's first level, level 1 or level 31, opens the next.
		Fresh(cleared + "=1");
		Assert.Equal(new[] { "load \"" + next + "\"", "sound buttonclik" }, Play(scene, "click 500 200"));
	}

	[Fact]
	public void LevelManagerUnlocksAButtonOnlyWhenTheLevelBeforeIsCleared()
	{
		// Even after 110 frames, a locked button 2 gives no events and is listed as locked.
		string[] locked = Play("levelmanager", "press 2", "frames 110", "screen");
		Assert.Empty(Events(locked));
		Assert.Contains("ui 2 locked", locked);
		// Clearing level 74 opens button 75 while 74 stays locked, so each button checks only the
		// level before it.
		Fresh("level 74=1");
		string[] open = Play("levelmanager", "screen");
		Assert.Contains("ui 75", open);
		Assert.Contains("ui 74 locked", open);
	}

	[Fact]
	public void TractorLevelsUnlockByTheLevelBeforeAndShowItsStars()
	{
		Assert.Empty(Events(Play("tractorlevels", "click 600 200")));
		// Level1=1 unlocks Level2, which loads asynchronously, and Level2_star=3 makes its star
		// box (style 17) appear.
		Fresh("Level1=1", "Level2_star=3");
		string[] open = Play("tractorlevels", "screen", "click 600 200");
		Assert.Contains("Box 576,252 128x36 \"\" [style 17]", open);
		Assert.Equal(new[] { "load async \"Level2\"" }, Events(open));
	}

	[Fact]
	public void SecondModeStaysLockedUntilLevelThirtyIsCleared()
	{
		// The click at 900,450 on the locked second mode loads nothing; instead the screen draws
		// its locker and the unlock hint.
		string[] lines = Play("modes", "click 900 450", "screen");
		Assert.Empty(Events(lines));
		Assert.Contains("Texture 768,403 384x94 [texture elocker]", lines);
		Assert.Contains("Label 832,504 512x94 \"Clear Normal Mode To Unlock This\" [style style]", lines);
	}

	[Theory]
	[InlineData(1, "level 9", "lock10", "green")]
	[InlineData(2, "level 14", "lock15", "blue")]
	public void LockedTruckHasNoSelectUntilItsLevelIsCleared(int nexts, string cleared, string lockTexture, string colour)
	{
		// nexts right clicks reach the green truck, which needs level 9, or the blue one, which
		// needs level 14. While it is locked, no SELECT is drawn and the click at 600,600 does
		// nothing.
		string[] next = Enumerable.Repeat("click 1100 460", nexts).ToArray();
		string[] locked = Play("trucks", Join(next, "screen", "click 600 600"));
		Assert.Contains("Texture 13,504 256x144 [texture " + lockTexture + "]", locked);
		Assert.DoesNotContain(locked, l => l.Contains("SELECT"));
		Assert.Empty(Events(locked));
		Fresh(cleared + "=1");
		string[] open = Play("trucks", Join(next, "click 600 600", "show truck"));
		Assert.Equal("load 33", Events(open).Single());
		Assert.EndsWith("material " + colour, open.Last());
	}

	[Fact]
	public void LevelSelectionPagesWrapBothWays()
	{
		// With level 24 cleared, the left arrow wraps from the first page to the one whose first
		// button is level 25. The right arrow wraps back to level 1.
		Fresh("level 24=1");
		Assert.Equal(new[] { "sound buttonclik", "load \"level 25\"", "load \"level 1\"", "sound buttonclik" },
			Play("levels", "click 60 370", "click 300 200", "click 1080 370", "click 300 200"));
	}

	[Fact]
	public void TractorLevelPagesStopAtTheFirstAndFourth()
	{
		// Left on the first page stays there, so 350,200 still loads Level1. Five right clicks
		// stop at the fourth page, whose first button, Level28, is unlocked by Level27=1.
		Fresh("Level27=1");
		string[] right = Enumerable.Repeat("click 1150 370", 5).ToArray();
		Assert.Equal(new[] { "load async \"Level1\"", "load async \"Level28\"" },
			Events(Play("tractorlevels", Join("click 100 370", "click 350 200", right, "click 350 200"))));
	}

	[Fact]
	public void LevelManagerHidesLeftOnTheFirstPageAndRightOnTheLast()
	{
		// Four Right presses go from Page 15 to Page 75, and the fifth changes nothing. The two
		// screen steps show only Right on the first page and only Left on the last.
		string[] lines = Play("levelmanager", "screen", "press Left", "press Right", "press Right", "press Right", "press Right", "screen", "press Right",
			"show Page 75", "press Left", "show Page 60");
		string[] arrows = lines.Where(l => l == "ui Left" || l == "ui Right").ToArray();
		Assert.Equal(new[] { "ui Right", "ui Left" }, arrows);
		Assert.Contains("Page 75 at 0,0,0 rotation 0 active True", lines);
		Assert.Contains("Page 60 at 0,0,0 rotation 0 active True", lines);
	}

	[Fact]
	public void PurchaseWithTooFewPointsChangesNothing()
	{
		// Points below the 5000 price: the purchase click leaves both the points and the shown
		// 4000 unchanged, and the purchase button stays.
		Menu.points = 4000;
		string[] lines = Play("tractors", "click 1150 350", "frames 60", "click 1100 670", "screen");
		Assert.Contains("Button 1024,641 230x72 \"P u r c h a s e\" [style 1]", lines);
		Assert.Contains("Box 640,648 51x43 \"4000\" [style 3]", lines);
		Assert.Equal(4000, Menu.points);
	}

	[Fact]
	public void GearStepsDriveNeutralReverseDriveAndNeutralDoesNotMove()
	{
		// Gear steps go nutel, revers, drive; accelerating in nutel leaves the truck at the
		// origin.
		string[] lines = Play("level", Join(GearStep, "screen", Accelerate, "frames 30", "show truck", GearStep, "screen", GearStep, "screen"));
		Assert.Equal(new[] { "nutel", "revers", "drive" }, lines.Where(l => l.StartsWith("Texture 1152,306")).Select(l => l.Substring(l.LastIndexOf(' ') + 1).TrimEnd(']')));
		Assert.Equal(new float[] { 0, 0, 0, 0 }, At(lines, "truck"));
	}

	[Fact]
	public void HitchButtonShowsOnlyWithinReachAndJoinsTheTrailer()
	{
		// The hitch button must not show at the start. Across the two screens it shows exactly
		// once: in reach, then gone after hitching, which sets semiconfm and removes CUBE1.
		const string hitch = "Button 256,36 128x151 \"\" [style 9]";
		Assert.DoesNotContain(hitch, Play("trailer", "screen"));
		string[] lines = Play("trailer", Join(BackToTrailer, "screen", "click 300 100", "screen"));
		Assert.Single(lines, hitch);
		Assert.True(childmakerb.semiconfm);
		Assert.Null(GameObject.Find("CUBE1"));
	}

	[Fact]
	public void EndpointWithoutTheTrailerShowsTheAloneNotice()
	{
		// Reaching the endpoint without the trailer shows the alone box (style 8), and OK at
		// 600,570 closes it. Nothing is stored, no cleared sound plays and time keeps running.
		string[] lines = Play("trailer", Join(Accelerate, "frames 300", "screen", "click 600 570", "screen"));
		Assert.Single(lines, "Box 384,128 512x512 \"\" [style 8]");
		Assert.Contains("Button 538,547 192x64 \"OK\" [style 1]", lines);
		Assert.Equal("", Prefs);
		Assert.Equal(new[] { "ad Unity init YOUR_GAME_ID" }, Events(lines));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ConeHitByTheTrailerEndsTheGame()
	{
		// The hitched trailer hits a cone while the truck is still above z -7.5. REPLAY, after an
		// interstitial, loads scene 1 and the next click loads scene 0.
		string[] lines = Play("trailer", Join(BackToTrailer, "click 300 100", "frames 100", Accelerate, "frames 60", "show truck", "screen", "click 600 300", "click 600 450"));
		Assert.True(At(lines, "truck")[2] > -7.5f);
		Assert.Contains("Button 512,266 320x102 \"REPLAY\" [style 1]", lines);
		Assert.Equal(new[] { "ad Unity init YOUR_GAME_ID", "ad AdMob interstitial", "load 1", "load 0" }, Events(lines));
	}

	[Fact]
	public void ConeHitByTheTruckPlaysTheCrashAndStopsTime()
	{
		// Reversing into a cone plays the crash sound. The two truck lines, ten frames apart,
		// match, so the truck has stopped.
		string[] lines = Play("level", Join(GearStep, GearStep, Accelerate, "frames 200", "show truck", "frames 10", "show truck"));
		Assert.Equal(new[] { "sound crashsound", "sound crashsound" }, Events(lines));
		Assert.True(gamemain.gameover);
		Assert.Single(lines.Where(l => l.StartsWith("truck at")).Distinct());
	}

	[Fact]
	public void TimerRunningOutEndsTheGame()
	{
		// The timer runs out within 1500 frames, after which accelerating leaves the truck at the
		// origin.
		string[] lines = Play("level", Join("frames 1500", Accelerate, "frames 20", "show truck"));
		Assert.True(gamemain.gameover);
		Assert.Equal(new float[] { 0, 0, 0, 0 }, At(lines, "truck"));

		// In level 30, the game-over replay button (style 11) reloads scene 30 instead of scene 1.
		lines = PlayAt("level30", "level 30", "frames 1500", "screen", "click 600 300", "click 600 450");
		Assert.Contains("Button 512,266 320x102 \"\" [style 11]", lines);
		Assert.Equal(new[] { "load 30", "load 0" }, Events(lines));
	}

	[Fact]
	public void StartKeepsMusicOffAndNoOrEscapeClosesTheExitBox()
	{
		Fresh("MusicOn=False");
		// With music off stored, start keeps it off. No closes the exit box, so the later yes
		// press does not quit.
		string[] lines = Play("start", "key Escape", "press no", "screen", "press yes");
		Assert.Equal("MusicOn=False\n", Prefs);
		Assert.Contains("ui Play", lines);
		Assert.DoesNotContain("ui yes", lines);
		Assert.DoesNotContain("quit", lines);

		// A second Escape also closes the exit box.
		lines = Play("start", "key Escape", "key Escape", "screen");
		Assert.Contains("ui Play", lines);
		Assert.DoesNotContain("ui yes", lines);
	}

	[Fact]
	public void MainMenuNoLeavesTheQuitBox()
	{
		// The click at 850,450 is the quit box's No. The box is gone, and the left button still
		// loads scene 1.
		string[] lines = Play("mainmenu", "key Escape", "click 850 450", "screen", "click 100 400");
		Assert.DoesNotContain(lines, l => l.Contains("\"No\""));
		Assert.Equal(new[] { "load 1" }, Events(lines));
	}

	[Theory]
	[InlineData("ball", "Ball")]
	[InlineData("platformer", "Player")]
	public void JumpOnlyLeavesTheGround(string scene, string name)
	{
		// The frames 1 step keeps the first run as long as the second, whose second jump press
		// comes while the body is in the air. That press must change nothing, so both final
		// positions must be equal.
		float[] once = At(Play(scene, "button Jump", "frames 5", "frames 1", "frames 5", "show " + name), name);
		float[] twice = At(Play(scene, "button Jump", "frames 5", "button Jump", "frames 5", "show " + name), name);
		Assert.True(once[1] > 0);
		Assert.Equal(once, twice);
	}
}
