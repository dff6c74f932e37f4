/*
 * Plays scenes through scripted input and waits, then checks the tutorial's hint order and level
 * switch, how many "altinlar" groups stay active and where the backdrop and light sit, and how far
 * "araba" moves in each layout.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneryTests : GameTest {
	[Fact]
	public void TheTutorialHintsRightLeftUpAndTapThenLoadsLevelOne() {
		Load("6");
		Do("wait 0.1");
		Assert.True(Shows("right"));
		Do("tilt 1", "wait 0.3");
		Assert.True(Shows("left"));
		Do("tilt -1", "wait 0.4");
		Assert.True(Shows("up"));
		Do("tilt 1", "wait 0.2", "tilt 0", "key space", "wait 0.2");
		Assert.True(Shows("tap"));
		RunTo(GameObject.Find("dinamit").transform.position.z);
		Do("wait 0.1");
		Assert.True(Shows("dinamit"));
		Tap();
		// The level must still be "6" after 2.9 seconds and "1" after 3.1, so the switch lands
		// within that 0.2-second window.
		Do("wait 2.9");
		Assert.Equal("6", Application.loadedLevelName);
		Do("wait 0.2");
		Assert.Equal("1", Application.loadedLevelName);
	}

	[Fact]
	public void BackdropAndLightKeepAheadAndAboutHalfTheCoinGroupsHide() {
		Load("1");
		Fill(Coins);
		HashSet<GameObject> groups = new HashSet<GameObject>();
		while (Z < 408) {
			Engine.Step();
			groups.UnionWith(Live("altinlar"));
		}
		// Integer bounds: with 10 groups seen, 2 to 7 must remain active.
		Assert.InRange(groups.Count(group => group.active), groups.Count / 4, groups.Count * 3 / 4);
		// Count must be three per active group already more than 5 units behind Z.
		Assert.Equal(3 * groups.Count(group => group.active && group.transform.position.z < Z - 5), Count);
		float camera = GameObject.Find("Main Camera").transform.position.z;
		// Both offsets are compared to 3 decimal places.
		Assert.Equal(camera + 35, GameObject.Find("sehir").transform.position.z, 3);
		Assert.Equal(camera + 39, GameObject.Find("isik").transform.position.z, 3);
	}

	[Theory]
	[InlineData(CarToward, 0, -3)]
	[InlineData(CarAway, 0, 3)]
	[InlineData(CarAcross, -3, 0)]
	public void CarsDrift(int layout, float x, float z) {
		Load("1");
		Fill(layout);
		// The first half-second is skipped, so only the displacement over the following one second
		// is measured.
		Do("wait 0.5");
		Vector3 from = GameObject.Find("araba").transform.position;
		Do("wait 1");
		Vector3 to = GameObject.Find("araba").transform.position;
		Assert.Equal(x, to.x - from.x, 2);
		Assert.Equal(z, to.z - from.z, 2);
	}
}
