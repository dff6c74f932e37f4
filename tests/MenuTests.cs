/*
 * Tests of the menu scene. A test may first store a value such as kacaltin or highscore with
 * Stored, then opens the menu with Program.Open and drives it with console commands through Do. It
 * then checks the camera's x, which run and dollar buttons are live, the text drawn on screen, the
 * printed lines and PlayerPrefs.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	const string Play = "touch began 540 768", Right = "touch began 924 154", Left = "touch began 156 154";
	/// <summary>
	/// Rate, Price and RunButton are one screen point. With the camera on spot 0 it falls on the
	/// rate box at y -3; on spot k it falls on character k's dollar or run box, which Scenes.Menu
	/// places at the same height under x 5k.
	/// </summary>
	const string Rate = "touch began 540 384", Character = "touch began 540 1056", Price = "touch began 540 384", RunButton = "touch began 540 384";

	static float CameraX {
		get { return GameObject.Find("Main Camera").transform.position.x; }
	}

	static bool Owned(int character) {
		// Character k counts as owned when its run button at x 5k is live; for characters 2 to 5
		// that button starts inactive.
		return Array.Exists(Live("runclick"), o => o.transform.position.x == 5 * character);
	}

	[Fact]
	public void MenuShowsTheStoredCoinsAndSignsIn() {
		Stored("kacaltin", 1234);
		Program.Open();
		Do("wait 0.1");
		Assert.True(Shows("1234"));
		Assert.Contains("leaderboard: login", Printed);
	}

	[Fact]
	public void PlayAndTheArrowsGlideTheCameraBetweenCharacters() {
		Program.Open();
		Do(Play, "wait 0.5");
		// Half a second after Play, the camera is partway from spot 0 (x 0) to spot 1 (x 5). Three
		// seconds later it has arrived, and each arrow tap then moves it one spot of 5 units.
		Assert.InRange(CameraX, 1, 4.5);
		Do("wait 3");
		Assert.InRange(CameraX, 4.9, 5.1);
		Do(Right, "wait 3");
		Assert.InRange(CameraX, 9.9, 10.1);
		Do(Left, "wait 3");
		Assert.InRange(CameraX, 4.9, 5.1);
	}

	[Fact]
	public void TheExactPriceBuysACharacterThatStaysOwnedAfterARestart() {
		Stored("kacaltin", 2000);
		Program.Open();
		Do(Play, "wait 3", Right, "wait 3", Price, "wait 0.1");
		Assert.True(Owned(2));
		Assert.True(Shows("0"));
		Restart();
		Do("wait 0.1");
		Assert.True(Owned(2));
		// After the restart, character 2's dollar button at x 10 is still gone.
		Assert.DoesNotContain(Live("dollar"), o => o.transform.position.x == 10);
		Assert.Equal(0, PreviewLabs.PlayerPrefs.GetInt("kacaltin"));
	}

	[Fact]
	public void OneCoinLessThanThePriceBuysNothing() {
		Stored("kacaltin", 3999);
		Program.Open();
		// Two right taps take the camera from spot 1 to spot 3, so Price taps character 3's dollar
		// box.
		Do(Play, "wait 3", Right, "wait 3", Right, "wait 3", Price, "wait 0.1");
		Assert.False(Owned(3));
		Assert.True(Shows("3999"));
		Assert.False(PreviewLabs.PlayerPrefs.HasKey("oyuncu3"));
	}

	[Fact]
	public void TheRunButtonShowsABannerAndLoadsTheSpotsLevelSixSecondsLater() {
		// With ilkgiris stored, the run button loads level 1; without it, as in the next test, the
		// first launch loads the tutorial, level 6.
		Stored("ilkgiris", 1);
		Program.Open();
		// While the level loads, a second tap lower on the run button, before the camera has left
		// it, and a tap on an arrow change nothing.
		Do(Play, "wait 3", RunButton, "wait 0.02", "touch began 540 330", "wait 0.02", Right);
		Assert.Contains("ad: banner", Printed);
		Do("wait 5.9");
		Assert.Equal("Menu", Application.loadedLevelName);
		// Still on the menu, the camera has risen past y 5 toward the loading spot at y 10.
		Assert.True(GameObject.Find("Main Camera").transform.position.y > 5);
		Do("wait 0.2");
		Assert.Equal("1", Application.loadedLevelName);
	}

	[Fact]
	public void TheTutorialLoadsOnTheFirstLaunchOnly() {
		Program.Open();
		Do(Play, "wait 3", RunButton, "wait 6.1");
		Assert.Equal("6", Application.loadedLevelName);
		Restart();
		Do(Play, "wait 3", RunButton, "wait 6.1");
		Assert.Equal("1", Application.loadedLevelName);
	}

	[Fact]
	public void RateTheCharacterAndTheScoreButton() {
		Stored("highscore", 321);
		Program.Open();
		Do(Rate);
		Assert.Contains("open market://details?id=com.example.game", Printed);
		Do("wait 0.1", Play, "wait 3", Character);
		Assert.True(GameObject.Find("hurt").audio.isPlaying);
		// The hash stays 0 until a whole animator length of 1 has passed since the last trigger.
		// So 0 here shows that the Character tap triggered zombi1 less than a second ago; with no
		// trigger at all it would be the idle hash.
		Assert.Equal(0, GameObject.Find("zombi1").GetComponent<Animator>().GetNextAnimatorStateInfo(0).nameHash);
		Do("click 900 100");
		Assert.Contains("leaderboard: submit YOUR_LEADERBOARD_ID 321\nleaderboard: show YOUR_LEADERBOARD_ID", Printed);
	}
}
