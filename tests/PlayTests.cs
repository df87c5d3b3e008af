/*
 * Drives the game through Game.Play, with a fresh run for each call and commands written in the
 * host's language, then checks what each show printed. Shows cuts the output at every show, so
 * shows[i] holds the i-th show and everything printed after it up to the next show. Visible and
 * Last read the last matching line in such a piece. Each Play starts with fresh statics and no
 * prefs, so no test depends on another.
 */
using Xunit;
using static Game;

/// <summary>One test for each thing the player does, played through the example host.</summary>
public class PlayTests {

	[Fact]
	public void MenuPanelsExcludeEachOtherAndTheNoticeShowsOnce () {
		var shows = Shows (Play (@"tap extrabuttonsscript.scenepanelfunction
show
tap extrabuttonsscript.settingpanelfunction
tap extrabuttonsscript.info
tap extrabuttonsscript.settingpanelfunctionclose
show
tap extrabuttonsscript.carpanelfunction
show
wait 1.5
tap extrabuttonsscript.info
tap extrabuttonsscript.infoclose
tap extrabuttonsscript.scenepanelfunction
show"));
		// No car has been picked in this run, and the first opening of the scene panel is expected
		// to bring the carnotselected notice with it.
		Assert.Contains ("scenepanel", Visible (shows[0]));
		Assert.Contains ("carnotselected", Visible (shows[0]));
		// Closing the settings while the info panel is open must leave the info panel up and the
		// settings panel hidden.
		Assert.Contains ("infopanel", Visible (shows[1]));
		Assert.DoesNotContain ("settingpanel", Visible (shows[1]));
		Assert.Contains ("carpanel", Visible (shows[2]));
		Assert.Contains ("cars", Visible (shows[2]));
		Assert.DoesNotContain ("scenepanel", Visible (shows[2]));
		Assert.DoesNotContain ("infopanel", Visible (shows[2]));
		// When the scene panel opens a second time, after the car panel, it no longer brings the
		// carnotselected notice, even though no car has been picked.
		Assert.Contains ("scenepanel", Visible (shows[3]));
		Assert.DoesNotContain ("carnotselected", Visible (shows[3]));
		Assert.DoesNotContain ("carpanel", Visible (shows[3]));
		Assert.DoesNotContain ("infopanel", Visible (shows[3]));
	}

	[Fact]
	public void MusicTogglesInTheMenuAndInTheGame () {
		var shows = Shows (Play (@"tap extrabuttonsscript.ToggleMusic
show
tap extrabuttonsscript.ToggleMusic
show
" + Level (1) + @"tap balls.ToggleMusic
show"));
		// AudioListener.volume is a float, so the muted and full values print as 0 and 1. The game
		// scene's mute object is a new object built by that scene.
		Assert.Equal ("0", Last (shows[0], "volume"));
		Assert.Contains ("mute", Visible (shows[0]));
		Assert.DoesNotContain ("sound", Visible (shows[0]));
		Assert.Equal ("1", Last (shows[1], "volume"));
		Assert.Contains ("sound", Visible (shows[1]));
		Assert.DoesNotContain ("mute", Visible (shows[1]));
		Assert.Equal ("0", Last (shows[2], "volume"));
		Assert.Contains ("mute", Visible (shows[2]));
	}

	[Fact]
	public void ThePickedCarIsTheOnlyOneInTheGame () {
		// Car.car2 clears c1, so the later tap wins and pcar2 should be the only car visible in
		// the game scene.
		var visible = Visible (Play ("tap Car.car1\ntap Car.car2\n" + Level (1) + "show"));
		Assert.Contains ("pcar2", visible);
		Assert.DoesNotContain ("pcar1", visible);
		Assert.DoesNotContain ("pcar3", visible);
		Assert.DoesNotContain ("pcar4", visible);
	}

	[Fact]
	public void PickingATableOpensTheModePanelAndShowsThatTable () {
		// table3 sets t3, clears the other three flags and calls next, which swaps the scene panel
		// for the mode panel.
		var shows = Shows (Play ("tap extrabuttonsscript.scenepanelfunction\ntap tableselection.table3\nshow\n" + Level (1) + "show"));
		Assert.Contains ("modepanel", Visible (shows[0]));
		Assert.DoesNotContain ("scenepanel", Visible (shows[0]));
		Assert.Contains ("table3", Visible (shows[1]));
		Assert.DoesNotContain ("table1", Visible (shows[1]));
		Assert.DoesNotContain ("table4", Visible (shows[1]));
	}

	[Fact]
	public void EachModeOpensItsLevelPanelAndOnlyPointsShowPointText () {
		var levels = Shows (Play ("tap modeselection.levelsmode\nshow\n" + Level (1) + "show"));
		var points = Shows (Play ("tap modeselection.pointsmode\nshow\n" + Level (21) + "show"));
		Assert.Contains ("levelpanel", Visible (levels[0]));
		Assert.DoesNotContain ("modepanel", Visible (levels[0]));
		Assert.DoesNotContain ("pointtext", Visible (levels[1]));
		Assert.Contains ("levelpanel1", Visible (points[0]));
		// Visible gives whole object names, so levelpanel1 does not match the check for
		// levelpanel.
		Assert.DoesNotContain ("levelpanel", Visible (points[0]));
		Assert.Contains ("pointtext", Visible (points[1]));
	}

	[Fact]
	public void SteeringModesShowTheirButtonsAndSetTheFlags () {
		var shows = Shows (Play ("tap controlselection.tilt\nshow\ntap controlselection.steering\nshow\n" + Level (1) + "tap balls.steering\ntap balls.uibtn\nshow"));
		Assert.Contains ("tbtn", Visible (shows[0]));
		// RCC_Settings.Instance is one static object, so flags set in the menu are still there
		// when the game scene loads.
		Assert.Equal (new[] { "True", "False" }, new[] { Last (shows[0], "accelerometer steering"), Last (shows[0], "steering wheel") });
		Assert.DoesNotContain ("sbtn", Visible (shows[0]));
		Assert.Contains ("sbtn", Visible (shows[1]));
		Assert.DoesNotContain ("tbtn", Visible (shows[1]));
		Assert.Equal (new[] { "False", "True" }, new[] { Last (shows[1], "accelerometer steering"), Last (shows[1], "steering wheel") });
		Assert.Contains ("bbtn", Visible (shows[2]));
		Assert.DoesNotContain ("sbtn", Visible (shows[2]));
		// The game's own steering buttons are expected to clear both flags.
		Assert.Equal (new[] { "False", "False" }, new[] { Last (shows[2], "accelerometer steering"), Last (shows[2], "steering wheel") });
	}

	[Fact]
	public void SavedLevelOneUnlocksLevelTwoWhichLoadsAfterTheLoadingScreen () {
		var shows = Shows (Play ("show\n" + WinLevel1 + "tap failcomplete.home\nshow\ntap levelselection.level2\nwait 1.48\nshow\nwait 0.02\nshow\n"));
		// There is no prefs file yet, so level 2 starts locked. Winning level 1 saves l1=1, which
		// unlocks level 2 but not level 3.
		Assert.Contains ("lock2", Visible (shows[0]));
		Assert.DoesNotContain ("lev2", Visible (shows[0]));
		Assert.Contains ("lev2", Visible (shows[1]));
		Assert.DoesNotContain ("lock2", Visible (shows[1]));
		Assert.Contains ("lock3", Visible (shows[1]));
		// The test expects the load 1.5 s after the tap's frame. The 74 frames of wait 1.48 stop
		// one frame short, so the menu still shows loading, and the single frame of wait 0.02
		// reaches the load.
		Assert.StartsWith ("mainscene", shows[2]);
		Assert.Contains ("loading", Visible (shows[2]));
		Assert.StartsWith ("gameplay", shows[3]);
		Assert.Contains ("level2", Visible (shows[3]));
	}

	[Fact]
	public void LevelPanelBackShowsAnAdAndTheModePanel () {
		var output = Play ("tap modeselection.levelsmode\ntap levelselection.back\nshow");
		// Advertisement.outcome starts as Finished, so IsReady is true and Show prints this line.
		Assert.Contains ("ad: video", output);
		Assert.Contains ("modepanel", Visible (output));
		Assert.DoesNotContain ("levelpanel", Visible (output));
	}

	[Fact]
	public void SavedLevelTwentyOneUnlocksLevelTwentyTwo () {
		var shows = Shows (Play ("show\n" + Level (21) + "hit balls point2\nhit balls point3\nhit balls point4\nhit balls point5\nhit balls point6\nwait 5\ntap failcomplete.home\nshow\ntap levelselection1.level22\nwait 1.5\nshow"));
		// Level 21 has no lock object and is visible on a fresh start. The points win saves l21,
		// which levelselection1.Start reads to swap lock22 for lev22 while l22 is still missing.
		Assert.Contains ("lev21", Visible (shows[0]));
		Assert.Contains ("lock22", Visible (shows[0]));
		Assert.Contains ("lev22", Visible (shows[1]));
		Assert.DoesNotContain ("lock22", Visible (shows[1]));
		Assert.Contains ("lock23", Visible (shows[1]));
		Assert.Contains ("level22", Visible (shows[2]));
	}

	[Fact]
	public void TenBallsCompleteLevelOneAndPayTheReward () {
		var shows = Shows (Play (Level (1) + Repeat ("hit balls ball", 10) + "show\nwait 4.4\nshow\nwait 0.2\nshow"));
		Assert.Contains ("completetext", Visible (shows[0]));
		Assert.Contains ("completesound", Visible (shows[0]));
		// The result scene is expected to arrive after 4.4 s and by 4.6 s from the frame of the
		// tenth ball.
		Assert.StartsWith ("gameplay", shows[1]);
		Assert.StartsWith ("failcomplete", shows[2]);
		Assert.Contains ("complete", Visible (shows[2]));
		Assert.Equal ("500", Last (shows[2], "text highscoretext"));
		// PlayerPrefs keeps its keys in ordinal order, so highscore is printed before l1.
		Assert.Equal ("highscore=500 l1=1", Last (shows[2], "prefs"));
		// A ball that goes in while the complete text shows keeps the unlock.
		Assert.Equal ("highscore=500 l1=1", Last (Play (Level (1) + Repeat ("hit balls ball", 11) + "wait 5\nshow"), "prefs"));
	}

	[Fact]
	public void SequenceLevelAdvancesOnTheRightBallAndFailsOnAWrongOne () {
		var shows = Shows (Play (Level (2) + "hit balls redball2\nshow\nwait 1.48\nshow\nwait 0.04\nshow\ntap failcomplete.restart\n"
			+ Repeat ("hit balls whiteball2", 3) + "hit balls redball2\nshow\n" + Repeat ("hit balls redball2", 6) + "wait 5\nshow"));
		// A red ball first fails level 2. The fail scene is expected after 1.48 s and by 1.52 s
		// from that hit's frame, and the two waits bracket that span.
		Assert.Contains ("goaltext", Visible (shows[0]));
		Assert.StartsWith ("gameplay", shows[1]);
		Assert.StartsWith ("failcomplete", shows[2]);
		Assert.Contains ("fail", Visible (shows[2]));
		Assert.DoesNotContain ("goaltext", Visible (shows[3]));
		// Every host object starts with its audio switched off, so this line means only an object
		// named goal has had its source turned on.
		Assert.Equal ("goal", Last (shows[3], "audio on"));
		Assert.Contains ("complete", Visible (shows[4]));
		Assert.Equal ("300", Last (shows[4], "text highscoretext"));
	}

	[Fact]
	public void PointsAddUpMoveTheBallAndTheExactTargetCompletes () {
		var shows = Shows (Play (Level (21) + "hit balls point2\nhit balls point3\nshow\nhit balls point4\nhit balls point5\nhit balls point6\nshow\nwait 5\nshow"));
		// The totals follow the hit tags: 2 + 3 = 5, then 5 + 4 + 5 + 6 = 20, the total that
		// brings the complete text.
		Assert.Equal ("5", Last (shows[0], "text highscoretext"));
		// The hit command makes a pointN object at the origin when no object carries that tag, and
		// show prints a position only when it is not zero, so this position was set during play.
		Assert.Equal ("(3, 0, 0)", Last (shows[0], "position point3"));
		Assert.Contains ("point3txt", Visible (shows[0]));
		Assert.Equal ("20", Last (shows[1], "text highscoretext"));
		Assert.Equal ("(6, 0, 0)", Last (shows[1], "position point6"));
		Assert.Contains ("completetext", Visible (shows[1]));
		Assert.Contains ("complete", Visible (shows[2]));
		Assert.Contains ("l21=1", Last (shows[2], "prefs"));
	}

	[Fact]
	public void ThePlayerFallingInFailsAfterTheFallSound () {
		var shows = Shows (Play (Level (1) + "hit balls Player\nshow\nwait 1.48\nshow\nwait 0.04\nshow"));
		// hit balls Player finds the car holder, the only object the host tags Player, and sends
		// the collision to the goal holder's balls script.
		Assert.Contains ("playerfallsound", Visible (shows[0]));
		Assert.Contains ("failtext", Visible (shows[0]));
		Assert.StartsWith ("gameplay", shows[1]);
		Assert.StartsWith ("failcomplete", shows[2]);
		Assert.Contains ("fail", Visible (shows[2]));
		Assert.DoesNotContain ("complete", Visible (shows[2]));
	}

	[Fact]
	public void PauseResumeHintsRestartAndHome () {
		var output = Play (Level (3) + @"tap balls.pause
show
tap balls.resume
tap balls.hint
tap balls.settingpanelfunction
show
tap balls.hintclose
show
tap balls.pause
tap balls.restart
show
tap balls.pause
tap balls.home
show");
		var shows = Shows (output);
		// Pause sets a time scale of 0.01, which also cuts each later frame's deltaTime to 0.0002
		// s until resume.
		Assert.Equal (new[] { "0.01", "0" }, new[] { Last (shows[0], "timeScale"), Last (shows[0], "volume") });
		Assert.Contains ("pausepanel", Visible (shows[0]));
		// Three pauses and one hint make the four video ads. Split gives one more piece than there
		// are matches.
		Assert.Equal (4, output.Split ("ad: video").Length - 1);
		Assert.Equal (new[] { "1", "1" }, new[] { Last (shows[1], "timeScale"), Last (shows[1], "volume") });
		Assert.DoesNotContain ("pausepanel", Visible (shows[1]));
		Assert.Contains ("hint3", Visible (shows[1]));
		Assert.DoesNotContain ("hint2", Visible (shows[1]));
		Assert.Contains ("settingpanel", Visible (shows[1]));
		Assert.DoesNotContain ("hint3", Visible (shows[2]));
		// Restart is expected to come back to level 3 with the time scale and volume reset, even
		// though the pause had left them at 0.01 and 0.
		Assert.StartsWith ("gameplay", shows[3]);
		Assert.Equal (new[] { "1", "1" }, new[] { Last (shows[3], "timeScale"), Last (shows[3], "volume") });
		Assert.Contains ("level3", Visible (shows[3]));
		// Each piece runs up to the next show, so shows[3] holds what home printed: the loading
		// scene, which goes on to mainscene within the same load.
		Assert.Contains ("scene: loading\nscene: mainscene", shows[3]);
		Assert.StartsWith ("mainscene", shows[4]);
		Assert.Equal ("1", Last (shows[4], "volume"));
	}

	[Fact]
	public void TheCarsSoundsAndHintsFollowTheTimelineAndASpikeFails () {
		var shows = Shows (Play (Level (1) + "wait 1.02\nshow\nwait 3\nshow\nwait 1.5\nshow\nwait 13.5\nshow\n"
			+ Repeat ("hit gameplaycar longwall", 15) + "show\nwait 4.5\nshow\nhit gameplaycar spikeballs\nshow\nwait 0.98\nshow\nwait 0.06\nshow"));
		// The first four shows come 1.02, 4.02, 5.52 and 19.02 s after the game scene loads.
		Assert.Contains ("startsound", Visible (shows[0]));
		// tx1 and tx30 match the host's tx-digits rule, so they are built visible. The third show
		// checks that both have been hidden by 5.52 s.
		Assert.Contains ("tx1", Visible (shows[0]));
		Assert.DoesNotContain ("startsound", Visible (shows[1]));
		Assert.Contains ("tx30", Visible (shows[1]));
		Assert.DoesNotContain ("tx1", Visible (shows[2]));
		Assert.DoesNotContain ("tx30", Visible (shows[2]));
		Assert.DoesNotContain ("startgamesound", Visible (shows[2]));
		Assert.Contains ("startgamesound", Visible (shows[3]));
		Assert.Contains ("walllongsound", Visible (shows[4]));
		Assert.DoesNotContain ("walllongsound", Visible (shows[5]));
		// Right after the spike hit, only the spikeballs object's audio should be on. The fail
		// scene then arrives after 0.98 s and by 1.04 s from the hit.
		Assert.Equal ("spikeballs", Last (shows[6], "audio on"));
		Assert.StartsWith ("gameplay", shows[7]);
		Assert.StartsWith ("failcomplete", shows[8]);
		Assert.Contains ("fail", Visible (shows[8]));
	}

	[Fact]
	public void OneFingerDragTurnsTheCarAndShowsTheNoseEffect () {
		var shows = Shows (Play (Level (1) + "touch 1 10\nshow\nwait 0.02\nshow"));
		// The single finger moved 10 pixels, so the car turns by -10 about y. The host clears
		// touches after that one frame, and one more frame is expected to hide the nose effect.
		Assert.Equal ("(0, -10, 0)", Last (shows[0], "rotation car"));
		Assert.Contains ("nosefect", Visible (shows[0]));
		Assert.DoesNotContain ("nosefect", Visible (shows[1]));
	}

	[Fact]
	public void ThePlayerKicksTheBallUpAndItsSoundStopsHalfASecondLater () {
		var shows = Shows (Play (Level (1) + "hit ballupwardforce Player\nshow\nwait 0.5\nshow"));
		// rb is the object the host made for a Rigidbody field of that name, and its force prints
		// only when it is not zero.
		Assert.Equal ("(0.14, 4.2, 0)", Last (shows[0], "force rb"));
		Assert.Equal ("car", Last (shows[0], "audio on"));
		// With no source on, the line reads "audio on: " and Last trims it to the empty string.
		Assert.Equal ("", Last (shows[1], "audio on"));
	}

	[Fact]
	public void TheResultScreenShowsTheOutcomeAndItsButtonsWork () {
		var output = Play (WinLevel1 + "show\ntap failcomplete.rate\ntap failcomplete.restart\nshow\nhit balls Player\nwait 1.6\nshow\ntap failcomplete.next\nshow\n" + Level (1) + "tap balls.home\nshow");
		var shows = Shows (output);
		// The result scene shows its video ad while it starts, so the ad line comes right after
		// the scene line.
		Assert.Contains ("scene: failcomplete\nad: video\n", output);
		Assert.Contains ("complete", Visible (shows[0]));
		// Visible compares whole names, so the failcomplete holder does not count as fail.
		Assert.DoesNotContain ("fail", Visible (shows[0]));
		Assert.Equal ("500", Last (shows[0], "text highscoretext"));
		Assert.Contains ("open url: https://play.google.com/store/apps/details?id=com.example.game", shows[0]);
		Assert.StartsWith ("gameplay", shows[1]);
		Assert.Contains ("level1", Visible (shows[1]));
		Assert.Contains ("fail", Visible (shows[2]));
		Assert.DoesNotContain ("complete", Visible (shows[2]));
		Assert.StartsWith ("mainscene", shows[3]);
		// lp2 is still false in this run, so the levels panel opens. Start then clears lpanel, so
		// the later home from the game opens the plain menu.
		Assert.Contains ("levelpanel", Visible (shows[3]));
		Assert.Contains ("lev2", Visible (shows[3]));
		Assert.DoesNotContain ("levelpanel", Visible (shows[4]));
	}

	[Fact]
	public void FinishedRewardedAdsAddToTheHighScoreOrUnlockOneLevel () {
		var shows = Shows (Play (WinLevel1 + @"tap failcomplete.home
tap levelselection.ADPanel
show
tap levelselection.ShowRewardedAd
tap levelselection.ADPanelOK
tap levelselection.levelADPanel
show
tap levelselection.ShowRewardedAd1
tap levelselection.levelADPanelOK
show"));
		Assert.Contains ("adpanel", Visible (shows[0]));
		// Show calls resultCallback at once with Finished, so each reward is paid inside its tap's
		// frame: 500 becomes 600, and l2=1 unlocks level 3.
		Assert.Contains ("ad: rewardedVideo", shows[0]);
		Assert.Equal ("600", Last (shows[1], "text highscoretext"));
		Assert.DoesNotContain ("adpanel", Visible (shows[1]));
		Assert.Contains ("leveladpanle", Visible (shows[1]));
		Assert.Equal ("highscore=600 l1=1 l2=1", Last (shows[2], "prefs"));
		Assert.Contains ("lev3", Visible (shows[2]));
		Assert.DoesNotContain ("lock3", Visible (shows[2]));
		Assert.Contains ("lock4", Visible (shows[2]));
		Assert.DoesNotContain ("leveladpanle", Visible (shows[2]));
	}
}
