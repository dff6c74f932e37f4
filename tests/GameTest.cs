using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays through the example's scenes and commands with a save file of its own and the
/// printed lines captured.
/// </summary>
public abstract class GameTest : IDisposable {
	// The order of the layouts that the example's run scenes put in their obstacle slots.
	protected const int Barrier = 0, CarToward = 1, CarAway = 2, CarAcross = 3, Coins = 4, Sack = 5, Stone = 6, Magnet = 7, Dynamite = 8, Missile = 9, SandGlass = 10;

	readonly string save = Path.GetTempFileName();
	readonly StringWriter printed = new StringWriter();
	readonly TextWriter console = Console.Out;
	GameObject[] layouts;
	MonoBehaviour filled;

	protected GameTest() {
		PreviewLabs.PlayerPrefs.path = save;
		UnityEngine.Random.seed = 1;
		Input.acceleration = Vector3.zero;
		Time.timeScale = 1;
		Console.SetOut(printed);
	}

	public void Dispose() {
		Console.SetOut(console);
		File.Delete(save);
	}

	protected string Printed {
		get { return printed.ToString(); }
	}

	protected static void Do(params string[] commands) {
		foreach (string command in commands) Program.Do(command);
	}

	/// <summary>
	/// Starts the program again: what is in memory is dropped and the save file read anew.
	/// </summary>
	protected void Restart() {
		PreviewLabs.PlayerPrefs.path = save;
		Program.Open();
	}

	protected static void Stored(string key, int value) {
		PreviewLabs.PlayerPrefs.SetInt(key, value);
	}

	protected static void Load(string level) {
		Engine.build = Scenes.Build;
		Engine.Load(level);
	}

	/// <summary>
	/// Fills every obstacle slot with one of the scene's own layouts, as they stood when it loaded.
	/// </summary>
	protected void Fill(int layout) {
		MonoBehaviour run = Player.GetComponent<MonoBehaviour>();
		GameObject[] slots = ((dynamic)run).engeller;
		if (run != filled) layouts = slots.ToArray();
		filled = run;
		Array.Fill(slots, layouts[layout]);
	}

	protected static GameObject Player {
		get { return GameObject.Find("zombi"); }
	}

	protected static float Z {
		get { return Player.transform.position.z; }
	}

	protected static void RunTo(float z) {
		for (int frame = 0; Z < z; frame++) {
			Assert.True(frame < 3600, "the player stopped at " + Z);
			Engine.Step();
		}
	}

	protected static void Tap() {
		Do("touch began 540 500", "touch ended 540 500");
	}

	protected static GameObject[] Live(string name) {
		return Engine.Live().Where(o => o.name == name).ToArray();
	}

	protected static bool Shows(string text) {
		return GUI.screen.Any(item => item.text == text);
	}

	protected static float Count {
		get { return GameObject.FindGameObjectWithTag("Finish").transform.localScale.x; }
	}
}
