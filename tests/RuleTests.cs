/*
 * Drives the game through text scripts of tap, hit, wait, touch and show commands passed to Play,
 * optionally with preset values given as name/value pairs, and checks the text it returns. Shows
 * gives one entry per show command, so each index matches a show in script order. Visible and Last
 * read what is on screen and the latest value logged under a given key.
 */
using System.Linq;
using Xunit;
using static Game;

/// <summary>The rules, branches and error paths that play rests on.</summary>
public class RuleTests {

	[Fact]
	public void TheRewardFallsWithTheFailsSinceTheLastCompletion () {
		// A fall hits the player and restarts after 1.6 seconds; a win hits the ball ten times,
		// waits, shows the reward, then restarts.
		const string fall = "hit balls Player\nwait 1.6\ntap failcomplete.restart\n";
		var win = Repeat ("hit balls ball", 10) + "wait 5\nshow\ntap failcomplete.restart\n";
		// Wins are preceded by 0, 1, 2, 3 and 4 falls, which give 500, 800, 900, 950 and 1000.
		var shows = Shows (Play (Level (1) + win + fall + win + fall + fall + win + fall + fall + fall + win + Repeat (fall, 4) + win));
		Assert.Equal (new[] { "500", "800", "900", "950", "1000" }, shows.Select (s => Last (s, "text highscoretext")));
	}

	[Fact]
	public void TheLastCarOrTableFlagWinsAndNoPickLeavesTheScene () {
		var none = Visible (Play (Level (1) + "show"));
		// Two car flags and two table flags are set; only table4 and pcar4, the later of each
		// pair, should stay visible.
		var several = Visible (Play (Level (1) + "show", ("Car.c1", true), ("Car.c4", true), ("tableselection.t1", true), ("tableselection.t4", true)));
		Assert.DoesNotContain (none, o => o.StartsWith ("pcar") || o.StartsWith ("table"));
		Assert.Equal (new[] { "table4", "pcar4" }, several.Where (o => o.StartsWith ("pcar") || o.StartsWith ("table")));
	}

	[Fact]
	public void APickedCarSkipsTheNotice () {
		Assert.DoesNotContain ("carnotselected", Visible (Play ("tap Car.car3\ntap extrabuttonsscript.scenepanelfunction\nshow")));
	}

	[Fact]
	public void AVolumeNeitherZeroNorOneTogglesNothing () {
		// The same 0.5 volume is checked once from the menu and once inside level 1.
		var shows = Shows (Play ("tap extrabuttonsscript.ToggleMusic\nshow\n" + Level (1) + "tap balls.ToggleMusic\nshow", ("UnityEngine.AudioListener.volume", 0.5f)));
		foreach (var show in shows) {
			Assert.Equal ("0.5", Last (show, "volume"));
			Assert.DoesNotContain (Visible (show), o => o == "sound" || o == "mute");
		}
	}

	[Fact]
	public void LevelFourAlternatesPurpleAndBlue () {
		// Three purple-then-blue pairs complete the level, while two purples in a row fail it.
		var right = Visible (Play (Level (4) + Repeat ("hit balls purpleball4\nhit balls blueball4", 3) + "show"));
		var twice = Visible (Play (Level (4) + "hit balls purpleball4\nhit balls blueball4\nhit balls purpleball4\nhit balls purpleball4\nshow"));
		Assert.Contains ("completetext", right);
		Assert.DoesNotContain ("goaltext", right);
		Assert.Contains ("goaltext", twice);
	}

	[Fact]
	public void LevelFiveTakesItsOrderAndFailsOnASkippedColour () {
		// Red, green, green, orange, yellow, blue, purple completes; going from green straight to
		// yellow fails.
		var order = Visible (Play (Level (5) + "hit balls redball\nhit balls greenball\nhit balls greenball\nhit balls orangeball\nhit balls yellowball\nhit balls blueball\nhit balls purpleball\nshow"));
		var skipped = Visible (Play (Level (5) + "hit balls redball\nhit balls greenball\nhit balls yellowball\nshow"));
		Assert.Contains ("completetext", order);
		Assert.DoesNotContain ("goaltext", order);
		Assert.Contains ("goaltext", skipped);
		Assert.DoesNotContain ("completetext", skipped);
	}

	[Fact]
	public void GoingOverThePointsTargetFailsAtOnceAndCountsNoFail () {
		// Three point7 hits bring the running total to 21, shown before the fail panel appears
		// 0.02 seconds later. After the restart, 2+3+4+5+6 make 20 and complete.
		var shows = Shows (Play (Level (21) + "hit balls point7\nhit balls point7\nhit balls point7\nshow\nwait 0.02\nshow\ntap failcomplete.restart\n"
			+ "hit balls point2\nhit balls point3\nhit balls point4\nhit balls point5\nhit balls point6\nwait 5\nshow"));
		Assert.Equal ("21", Last (shows[0], "text highscoretext"));
		Assert.StartsWith ("failcomplete", shows[1]);
		Assert.Contains ("fail", Visible (shows[1]));
		// The reward of 500 matches the no-fail value from the first test, so the over-target fail
		// was not counted.
		Assert.Equal ("500", Last (shows[2], "text highscoretext"));
	}

	[Fact]
	public void PausedTimersRunAtOnePercentSpeed () {
		// While paused, 147 seconds still leave the game in play, and two more reach the fail
		// panel.
		var shows = Shows (Play (Level (1) + "hit balls Player\ntap balls.pause\nwait 147\nshow\nwait 2\nshow"));
		Assert.StartsWith ("gameplay", shows[0]);
		Assert.StartsWith ("failcomplete", shows[1]);
	}

	[Fact]
	public void WallSoundsCountTheirHitsAndTheLongOneWins () {
		// Fourteen long-wall hits play nothing and the fifteenth does. Ten short-wall hits play
		// nothing while the long sound is still on, then, after 4.5 seconds, nine more stay silent
		// and the tenth plays.
		var shows = Shows (Play (Level (1) + Repeat ("hit gameplaycar longwall", 14) + "show\nhit gameplaycar longwall\nshow\n"
			+ Repeat ("hit gameplaycar shortwall", 10) + "wait 0.02\nshow\nwait 4.5\n" + Repeat ("hit gameplaycar shortwall", 9) + "show\nhit gameplaycar shortwall\nshow\nwait 3\nshow"));
		Assert.DoesNotContain ("walllongsound", Visible (shows[0]));
		Assert.Contains ("walllongsound", Visible (shows[1]));
		Assert.Contains ("walllongsound", Visible (shows[2]));
		Assert.DoesNotContain ("wallshortsound", Visible (shows[2]));
		Assert.DoesNotContain ("wallshortsound", Visible (shows[3]));
		Assert.DoesNotContain ("walllongsound", Visible (shows[3]));
		Assert.Contains ("wallshortsound", Visible (shows[4]));
		Assert.DoesNotContain ("wallshortsound", Visible (shows[5]));
	}

	[Fact]
	public void TwoFingersNeitherSteerNorHideTheNoseEffect () {
		var output = Play (Level (1) + "touch 1 5\ntouch 2 10\nshow");
		// Only the first touch's 5 turns the car; the second finger's 10 is ignored.
		Assert.Equal ("(0, -5, 0)", Last (output, "rotation car"));
		Assert.Contains ("nosefect", Visible (output));
	}

	[Fact]
	public void OnlyThePlayerKicksTheBall () {
		var output = Play (Level (1) + "hit ballupwardforce wall\nshow");
		// A hit from anything but the player leaves no force line and no audio entry.
		Assert.DoesNotContain ("force rb", output);
		Assert.Equal ("", Last (output, "audio on"));
	}

	[Fact]
	public void AFailAndACompletionInTheSameFrameShowBothPanels () {
		// Waiting 2.98 seconds then 1.6 lets the completion and the fail land together.
		var visible = Visible (Play (Level (1) + Repeat ("hit balls ball", 10) + "wait 2.98\nhit balls Player\nwait 1.6\nshow"));
		Assert.Contains ("fail", visible);
		Assert.Contains ("complete", visible);
	}

	[Fact]
	public void NextFromAPointsLevelOpensThePointsPanel () {
		var visible = Visible (Play ("tap modeselection.pointsmode\n" + Level (21) + "hit balls point7\nhit balls point7\nhit balls point6\nwait 5\ntap failcomplete.next\nshow"));
		Assert.Contains ("levelpanel1", visible);
		// DoesNotContain on a list compares whole entries, so "levelpanel1" does not match
		// "levelpanel".
		Assert.DoesNotContain ("levelpanel", visible);
	}

	[Fact]
	public void WithNoAdReadyTheBadNetPanelShows () {
		var shows = Shows (Play ("tap levelselection.ADPanel\ntap levelselection.ShowRewardedAd\nshow\ntap levelselection.badnetpanelok\ntap levelselection.levelADPanel\ntap levelselection.ShowRewardedAd1\ntap levelselection.back\nshow",
			("UnityEngine.Advertisements.Advertisement.outcome", "NotReady")));
		Assert.Contains ("badnetpanel", Visible (shows[0]));
		Assert.DoesNotContain ("adpanel", Visible (shows[0]));
		Assert.Contains ("badnetpanel", Visible (shows[1]));
		Assert.DoesNotContain ("leveladpanle", Visible (shows[1]));
		// No ad is shown at any point in the run.
		Assert.DoesNotContain ("ad: ", string.Concat (shows));
	}

	[Theory]
	[InlineData ("Skipped")]
	[InlineData ("Failed")]
	public void ASkippedOrFailedAdChangesNothing (string outcome) {
		// A skipped or failed ad leaves the score at 0, writes no prefs and keeps lock2 in place.
		var output = Play ("tap levelselection.ShowRewardedAd\ntap levelselection.ShowRewardedAd1\nshow", ("UnityEngine.Advertisements.Advertisement.outcome", outcome));
		Assert.Equal ("0", Last (output, "text highscoretext"));
		Assert.Equal ("", Last (output, "prefs"));
		Assert.Contains ("lock2", Visible (output));
	}
}
