/*
 * Tests of the run levels. Each test loads a level, fills the road with one layout kind through
 * Fill, and moves on by waiting or with RunTo. It then checks the player's z, live clones, speed,
 * music pitch, the pickup count, the GUI and stored values. Speed waits one second and returns the
 * z gained, so each call also advances the run by a second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RunTests : GameTest {
	static float Pitch {
		get { return GameObject.Find("muzik").audio.pitch; }
	}

	static float Speed() {
		float from = Z;
		Do("wait 1");
		return Z - from;
	}

	[Theory]
	[InlineData("1")]
	[InlineData("2")]
	[InlineData("3")]
	[InlineData("4")]
	[InlineData("5")]
	public void TheLevelRunsOnNewRoadPastObstaclesAndSpeedsUp(string level) {
		Load(level);
		Fill(Coins);
		Do("wait 4");
		// The player starts at z 0, so z 32 after 4 s means a speed of about 8 per second.
		Assert.InRange(Z, 31.5f, 32.5f);
		// New road lies over 40 ahead and obstacles over 10 ahead; four seconds later, nothing is
		// left more than 20 (obstacles) or 30 (road) behind.
		Assert.Contains(Live("duzyol(Clone)"), o => o.transform.position.z > Z + 40);
		Assert.Contains(Live("engel(Clone)"), o => o.transform.position.z > Z + 10);
		Do("wait 4");
		Assert.DoesNotContain(Live("engel(Clone)"), o => o.transform.position.z < Z - 20);
		Assert.DoesNotContain(Live("duzyol(Clone)"), o => o.transform.position.z < Z - 30);
		float x = Player.transform.position.x;
		Do("tilt 1", "wait 0.1", "tilt 0");
		Assert.True(Player.transform.position.x > x);
		Do("wait 20.5");
		// Speed measures from 28.6 s to 29.6 s after loading and still gets 8. The next measure,
		// from 30.6 s to 31.6 s, gets 8.5 with pitch 1.01, so near 30 s the speed rose by 0.5 and
		// the pitch by 0.01.
		Assert.InRange(Speed(), 7.9f, 8.1f);
		Do("wait 1");
		Assert.InRange(Speed(), 8.4f, 8.6f);
		Assert.Equal(1.01f, Pitch, 3);
	}

	[Fact]
	public void TheSpeedRisesFiveTimesAndNoMore() {
		Load("1");
		Fill(Coins);
		Do("wait 150.5");
		// By 151 s the speed is 10.5, five steps of 0.5 above 8, and 60 s later it has not risen
		// again; the pitch of 1.05 likewise reflects five steps of 0.01.
		Assert.InRange(Speed(), 10.4f, 10.6f);
		Do("wait 60");
		Assert.InRange(Speed(), 10.4f, 10.6f);
		Assert.Equal(1.05f, Pitch, 3);
	}

	[Fact]
	public void SteeringStopsAtTheLaneBounds() {
		Load("1");
		Fill(Coins);
		Do("tilt 1", "wait 1");
		Assert.InRange(Player.transform.position.x, 0.68f, 0.68f + 5f / 60);
		Do("tilt -1", "wait 1");
		Assert.InRange(Player.transform.position.x, -1.45f - 5f / 60, -1.45f);
	}

	[Fact]
	public void AJumpClearsABarrierUntilTheAnimatorIsBackToSprint() {
		Load("1");
		Fill(Barrier);
		// Jumping about 2 s in, near z 16, the player gets beyond z 27 without stopping.
		Do("wait 2", "key space", "wait 1.4");
		Assert.True(Z > 27);
		// The upward swipe jumps again, and z ends between 39 and 40. The crash shows as z not
		// changing over the following second.
		Do("touch began 540 500", "touch moved 540 700", "wait 2");
		Assert.InRange(Z, 39, 40);
		float crash = Z;
		Do("wait 1");
		Assert.Equal(crash, Z);
	}

	[Theory]
	[InlineData("1")]
	[InlineData("2")]
	[InlineData("3")]
	[InlineData("4")]
	[InlineData("5")]
	public void ASwipeThatGoesOnJumpsOnce(string level) {
		Load(level);
		Fill(Coins);
		Do("wait 1", "touch began 540 500");
		for (int y = 700; y < 1000; y += 10) Do("touch moved 540 " + y);
		Do("wait 0.6");
		// The hash is non-zero only once a length of 1 has passed since the last SetTrigger, so a
		// repeated trigger late in the swipe would show as 0.
		Assert.NotEqual(0, Player.GetComponent<Animator>().GetNextAnimatorStateInfo(0).nameHash);
	}

	[Fact]
	public void AJumpDoesNotClearACar() {
		Load("1");
		Fill(CarToward);
		Do("wait 1.5", "key space", "wait 1");
		// A jump 1.5 s in does not carry the player past the oncoming car, so the run stops before
		// z 15.
		Assert.True(Z < 15);
	}

	[Theory]
	[InlineData(Coins, 3)]
	[InlineData(Sack, 100)]
	[InlineData(Stone, 50)]
	public void APickupAddsItsWorthToTheCount(int layout, int worth) {
		Load("1");
		Fill(layout);
		RunTo(25);
		Assert.Equal(worth, Count);
		Assert.True(Shows(worth.ToString()));
	}

	[Fact]
	public void AMagnetPullsInTheCoinsBesideTheLaneForTenSeconds() {
		Load("1");
		Fill(Magnet);
		RunTo(21);
		Assert.True(Shows("magnet"));
		Fill(Coins);
		RunTo(75);
		// With the magnet on, each coin group gives all six of its coins, so the count is a
		// multiple of six.
		Assert.True(Count > 0 && Count % 6 == 0, "count " + Count);
		// The magnets at z 30 and 40, spawned before the coins, each start the ten seconds again.
		Do("wait 5.4");
		Assert.True(Shows("magnet"));
		Do("wait 0.3");
		Assert.False(Shows("magnet"));
		// Once the magnet ends, the Finish object's z scale is 0 again.
		Assert.Equal(0, GameObject.Find("Finish").transform.localScale.z);
	}

	[Theory]
	[InlineData(Dynamite, "dinamit", "balkabagi(Clone)")]
	[InlineData(Missile, "fuze", "fuze(Clone)")]
	public void ATapUsesTheHeldBlastOnEveryObstacle(int layout, string icon, string projectile) {
		Load("1");
		Fill(layout);
		RunTo(21);
		Assert.True(Shows(icon));
		Fill(Barrier);
		RunTo(32);
		Assert.NotEmpty(Live("barier"));
		Tap();
		// 0.35 s after the tap the projectile is out; a second later its explosion clone is live,
		// and the run then reaches z 55.
		Do("wait 0.35");
		Assert.NotEmpty(Live(projectile));
		Do("wait 1");
		Assert.NotEmpty(Live("patlama(Clone)"));
		RunTo(55);
	}

	[Fact]
	public void ATapWithTheSandGlassSlowsTimeAndMusicForOneScaledSecond() {
		Load("1");
		Fill(SandGlass);
		RunTo(21);
		Tap();
		Do("wait 0.35");
		// Slow motion lasts one scaled second, which is five real seconds at a scale of 0.2. Time
		// is still slow 4.85 s after the tap and normal again by 5.45 s, and the pitch goes from
		// 0.4 back to 1 with it.
		Assert.Equal(0.2f, Time.timeScale);
		Assert.Equal(0.4f, Pitch, 3);
		Do("wait 4.5");
		Assert.Equal(0.2f, Time.timeScale);
		Do("wait 0.6");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Pitch, 3);
	}

	[Fact]
	public void APickupTakenInSlowMotionIsKept() {
		Load("4");
		Fill(SandGlass);
		RunTo(21);
		Tap();
		// The sand-glass at z 30 is taken during the slow motion.
		Do("wait 5.5");
		Assert.Equal(1, Time.timeScale);
		// The sand glass taken in slow motion is still held once time is normal, and a second tap
		// uses it.
		Assert.True(Shows("sandglass"));
		Tap();
		Do("wait 0.35");
		Assert.Equal(0.2f, Time.timeScale);
	}

	/// <summary>
	/// Three sacks, then a car: 300 coins and the metres run make the score.
	/// </summary>
	void CrashAfterThreeSacks() {
		Load("1");
		Fill(Sack);
		RunTo(21);
		Fill(CarToward);
		Do("wait 5");
	}

	[Fact]
	public void ACrashCoastsToTheEndScreenThatStoresCoinsAndBest() {
		Stored("kacaltin", 1000);
		CrashAfterThreeSacks();
		float camera = GameObject.Find("Main Camera").transform.position.z;
		// The camera, 6 behind the player while running, ends less than 6 behind after the crash.
		Assert.True(camera - Z > -6);
		// The end screen shows the score as coins + metres = total, for example 300 + 43m = 343.
		Match score = GUI.screen.Select(item => Regex.Match(item.text, @"^300 \+ (\d+)m = (\d+)$")).Single(m => m.Success);
		int metres = int.Parse(score.Groups[1].Value);
		Assert.InRange(metres, 40, 46);
		Assert.Equal(300 + metres, int.Parse(score.Groups[2].Value));
		Assert.True(Shows("highscore"));
		// The 300 coins of the run are added to the 1000 stored.
		Assert.Equal(1300, PreviewLabs.PlayerPrefs.GetInt("kacaltin"));
		Assert.Equal(300 + metres, PreviewLabs.PlayerPrefs.GetInt("highscore"));
		Do("wait 25");
		// Once the end screen is up, the camera no longer moves.
		Assert.Equal(camera, GameObject.Find("Main Camera").transform.position.z);
		Assert.True(Shows("highscore"));
		Do("click 540 960", "click 540 1785", "click 135 1785");
		Assert.Contains("open market://details?id=YOUR_APP_ID", Printed);
		Assert.Contains("leaderboard: submit YOUR_LEADERBOARD_ID " + (300 + metres), Printed);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheBestScoreIsStoredOnlyWhenBeaten() {
		Stored("highscore", 10000);
		CrashAfterThreeSacks();
		// A score of about 343 does not beat 10000, so the stored best stays and no highscore mark
		// shows.
		Assert.False(Shows("highscore"));
		Assert.Equal(10000, PreviewLabs.PlayerPrefs.GetInt("highscore"));
	}

	[Fact]
	public void AnInterstitialShowsOnEveryOtherGameOver() {
		Program.Open();
		Do("wait 0.1");
		Load("1");
		List<int> shown = new List<int>();
		for (int run = 0; run < 3; run++) {
			Fill(CarToward);
			Do("wait 4");
			shown.Add(Regex.Matches(Printed, "ad: interstitial").Count);
			Do("click 945 1785");
		}
		// After runs one, two and three, the printed interstitial count is 0, 1, 1: only the
		// second game over showed one.
		Assert.Equal(new[] { 0, 1, 1 }, shown);
	}
}
