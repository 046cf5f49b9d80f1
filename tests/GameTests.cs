/*
 * Runs the two scenes through the host's Load, Command and Show, then checks the shown object list
 * that comes back. The engine's statics outlive each test, so the constructor resets the saved
 * best under key "1" and the quitting flag. Open loads a scene and runs one frame, so every
 * script's Start has run before the first button press. Do runs its commands in order and splits
 * Show's output on its two-space separator, so element 0 is the bracketed scene name and each
 * later element is one shown object.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's statics are shared, so every test stands in this one class, which runs one at a time.
public class GameTests
{
	public GameTests ()
	{
		// xUnit builds a new instance for each test, so this reset runs before every one. Without
		// it, a best score saved by one test would carry into the next.
		PlayerPrefs.SetInt ("1", 0);
		Application.quitting = false;
	}

	static string[] Open (string scene)
	{
		Player.Load (scene);
		return Do ("1");
	}

	static string[] Do (params string[] commands)
	{
		foreach (var command in commands)
			Player.Command (command);
		// With no commands, Do only reads the current scene, as in Do ().
		return Player.Show ().Split ("  ");
	}

	/// <summary>
	/// Shoots the targets in turn at yaw 0, 30 and 300. Thirty frames turning right give 30
	/// degrees. Ninety frames turning left give 30 − 90 = −60, which wraps to 300, the left target.
	/// </summary>
	static void ShootAll () => Do ("shootPress", "rightPress", "30", "nomovePress", "shootPress", "leftPress", "90", "nomovePress", "shootPress");

	/// <summary>
	/// Searches inactive objects too, and returns the first match in creation order.
	/// </summary>
	static T Script<T> () => Scene.objects.SelectMany (o => o.components).OfType<T> ().First ();

	[Fact]
	public void StudiosButtonShowsThePanelAndBackHidesIt ()
	{
		Assert.DoesNotContain ("studios", Open ("menu"));
		Assert.Contains ("studios", Do ("studioPress"));
		Assert.DoesNotContain ("studios", Do ("backPress"));
	}

	[Fact]
	public void LoadButtonShowsLoadingAndLoadsTheLevelAfterThreeSeconds ()
	{
		Open ("menu");
		// 145 frames of 0.02 s come to 2.9 s, still short of three seconds. Ten more frames pass
		// it, and the host loads the level at the start of the next frame.
		var shown = Do ("loadlevelPress", "145");
		Assert.Equal ("[menu]", shown[0]);
		Assert.Contains ("loading", shown);
		Assert.Equal ("[game]", Do ("10")[0]);
	}

	[Fact]
	public void EscapeQuits ()
	{
		Open ("menu");
		Do ("1");
		Assert.False (Application.quitting);
		Do ("Escape");
		Assert.True (Application.quitting);
	}

	[Fact]
	public void DirectionButtonsTurnAndTiltTheGunAndSpeedButtonsSwitch ()
	{
		Open ("game");
		var gun = Script<controllere> ();
		Do ("rightPress", "30", "nomovePress", "10");
		Assert.Equal (30, gun.parennt.transform.eulerAngles.y);
		Do ("upPress", "10");
		Assert.Equal (10, gun.cam.transform.eulerAngles.x);
		Assert.Contains ("acctext=Extreme", Do ("ACcupPress", "1"));
		Assert.Contains ("acctext=Slow", Do ("ACcdownnPress", "ACcdownnPress", "1"));
	}

	[Theory]
	[InlineData ("upPress", "upbtn", 50, 0)]
	[InlineData ("downPress", "downbtn", 360 - 37, 0)]
	[InlineData ("rightPress", "rightbtn", 0, 70)]
	[InlineData ("leftPress", "leftbtn", 0, 360 - 80)]
	public void EachTurningLimitStopsTheGunAndHidesItsButton (string press, string button, float pitch, float yaw)
	{
		Open ("game");
		var gun = Script<controllere> ();
		Assert.Contains (button, Do ());
		// The limits are 50 degrees up, 37 down, 70 right and 80 left. Rotate wraps angles into
		// 0–360, so down and left read 323 and 280.
		Assert.DoesNotContain (button, Do (press, "100"));
		Assert.Equal (pitch, gun.cam.transform.eulerAngles.x);
		Assert.Equal (yaw, gun.parennt.transform.eulerAngles.y);
	}

	[Fact]
	public void SpeedButtonsStopAtExtremeAndAtSlow ()
	{
		Open ("game");
		Assert.Contains ("acctext=Extreme", Do ("ACcupPress", "ACcupPress", "1"));
		Assert.Contains ("acctext=Slow", Do ("ACcdownnPress", "ACcdownnPress", "ACcdownnPress", "1"));
	}

	[Fact]
	public void ShotDestroysTheTargetAimedAtShowsTheSplashAndPlaysTheClips ()
	{
		Open ("game");
		var shown = Do ("rightPress", "30", "nomovePress", "shootPress", "1");
		Assert.DoesNotContain ("right", shown);
		Assert.Contains ("splash", shown);
		Assert.Contains ("myclip=anim", shown);
		Assert.Contains ("myclip=mina", Do ("shootPress", "1"));
		shown = Do ("btdownPress");
		Assert.DoesNotContain ("splash", shown);
		Assert.Contains ("gunshooot", shown);
	}

	[Fact]
	public void ShotThatMissesDestroysNothing ()
	{
		Open ("game");
		// Fifteen degrees of yaw aims halfway between the ahead and right targets, so neither is
		// hit.
		Assert.Contains ("dummies=3", Do ("rightPress", "15", "nomovePress", "shootPress", "1"));
	}

	[Fact]
	public void RoundCountsDownFiveSecondsThenTimesUntilNoTargetIsLeft ()
	{
		Open ("game");
		var round = Script<Scoree> ();
		Assert.Contains ("countertext=5", Do ("firstplayPress", "1"));
		var shown = Do ("60");
		// Sixty frames of 0.02 s make 1.2 s, so the countdown reads 4.
		Assert.Contains ("countertext=4", shown);
		Assert.Contains ("timertext=0", shown);
		shown = Do ("250");
		Assert.True (round.timer > 0);
		Assert.Contains ("scoretext=" + (10000 - round.timer), shown);
		Assert.Contains ("gamemain", shown);
		Assert.Contains ("dummies=2", Do ("shootPress", "1"));
		ShootAll ();
		shown = Do ("1");
		Assert.Contains ("dummies=0", shown);
		Assert.Contains ("gameover", shown);
		Assert.DoesNotContain ("gamemain", shown);
		int timer = round.timer;
		Do ("10");
		Assert.Equal (timer, round.timer);
	}

	[Fact]
	public void GameOverSavesTheBestScoreAndShowsTheHighScoreImage ()
	{
		Open ("game");
		Assert.DoesNotContain ("highscore", Do ());
		ShootAll ();
		var shown = Do ("2");
		Assert.Equal (10000, PlayerPrefs.GetInt ("1"));
		Assert.Contains ("highscore", shown);
		Assert.Contains ("first=10000", shown);
	}

	[Fact]
	public void LowerScoreLeavesTheSavedBest ()
	{
		PlayerPrefs.SetInt ("1", 10000);
		Open ("game");
		Do ("firstplayPress", "300");
		ShootAll ();
		Assert.DoesNotContain ("highscore", Do ("2"));
		Assert.Equal (10000, PlayerPrefs.GetInt ("1"));
	}

	[Fact]
	public void MenuShowsTenThousandLessTheSavedBest ()
	{
		PlayerPrefs.SetInt ("1", 9600);
		// The menu shows 10000 − 9600 = 400.
		Assert.Contains ("besttim=400", Open ("menu"));
	}

	[Theory]
	[InlineData (0, true)]
	[InlineData (8, false)]
	public void StartUpProbeLogsATargetAheadExceptOnLayerEight (int layer, bool logged)
	{
		var log = new StringWriter ();
		// Debug.Log writes to Console, so redirecting it captures the probe's line.
		Console.SetOut (log);
		Player.Load ("game");
		// The layer is set after Load but before the first frame, so the start-up probe sees it.
		Scene.objects.Find (o => o.name == "ahead").layer = layer;
		Player.Frame ();
		Assert.Equal (logged, log.ToString ().Contains ("Did hit"));
	}
}
