/*
 * Builds every scene in code when the engine asks for one by name. Build sends Menu to the menu
 * and 6 to the tutorial; every other name goes to Run, which accepts only 1 to 5. Small helpers
 * make an object at a world position, give it a box collider, or give it an AudioSource and a tag.
 * For both the run levels and the tutorial, Level fills the fields their scripts share, and Layout
 * wraps an obstacle or pickup in an engel root registered as a prefab. The scripts are filled
 * through dynamic, so a field that a script lacks fails only when the scene is built.
 */
using System;
using UnityEngine;

/// <summary>
/// Builds each scene in code, with the objects, names, tags and fields that its scripts read, as
/// the engine's scene files would. Textures and skins are named placeholders.
/// </summary>
public static class Scenes {
	public static void Build(string level) {
		if (level == "Menu") Menu();
		else if (level == "6") Tutorial();
		else Run(level);
	}

	/// <summary>
	/// Places the object in world coordinates before parenting it, so the child keeps the position
	/// given here; afterwards, moving the parent carries the child along.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, GameObject parent = null) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}

	static GameObject Box(string name, float x, float y, float z, Vector3 size, GameObject parent = null, bool trigger = false) {
		GameObject o = Make(name, x, y, z, parent);
		Collider box = o.AddComponent<Collider>();
		box.size = size;
		box.isTrigger = trigger;
		return o;
	}

	static GameObject Sound(string name, string tag = "Untagged") {
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.AddComponent<AudioSource>();
		return o;
	}

	/// <summary>
	/// Spot 0 holds play and rate, spots 1 to 5 face the characters, spot 6 is the loading spot;
	/// the arrows ride on the camera.
	/// </summary>
	static void Menu() {
		menuhareket menu = new GameObject("menu").AddComponent<menuhareket>();
		GameObject camera = Make("Main Camera", 0, 0, -10);
		menu.kamera = camera.AddComponent<Camera>();
		Vector3 arrow = new Vector3(1, 1, 1), button = new Vector3(2, 1, 1);
		// The arrows sit one unit in front of the camera (z -9 against -10) and, as its children,
		// follow it from spot to spot.
		Box("sagok", 2, -4.2f, -9, arrow, camera);
		Box("solok", -2, -4.2f, -9, arrow, camera);
		// Spot k is at x 5k, straight in front of character k. Spot 0 at x 0 faces the play and
		// rate buttons, and spot 6 is raised to y 10, halfway along at x 12.5.
		for (int spot = 0; spot < 6; spot++) menu.kamerayerleri[spot] = Make("yer" + spot, 5 * spot, 0, -10);
		menu.kamerayerleri[6] = Make("yer6", 12.5f, 10, -10);
		Box("play", 0, -1, 0, button);
		Box("rate", 0, -3, 0, button);
		menu.hurtobject = Sound("hurt");
		menu.scoretexture = new Texture("score");
		menu.altintexture = new Texture("altin");
		menu.menuSkin = new GUISkin("menuskin");
		// The arrays have six entries so that an index is a character number. Index 0 is never
		// used, and dollars[1] stays null because the loop skips the dollar for character 1.
		GameObject[] zombies = new GameObject[6], dollars = new GameObject[6], runs = new GameObject[6];
		for (int k = 1; k <= 5; k++) {
			zombies[k] = Make("zombi" + k, 5 * k, 0, 0);
			Animator animator = zombies[k].AddComponent<Animator>();
			animator.length = 1;
			animator.defaultState = "Base Layer.idle";
			Box("zombikupu", 5 * k, 0.5f, 0, new Vector3(1.5f, 3, 1), zombies[k]);
			// Each run button sits at y -3 under its character, the same place relative to spot k
			// that the rate button has relative to spot 0.
			runs[k] = Box("runclick", 5 * k, -3, 0, button, zombies[k]);
			// Character 1 keeps only a live run button. Characters 2 to 5 get a dollar button on
			// the same spot and an inactive run button, so a live run button at x 5k sets
			// character k apart.
			if (k == 1) continue;
			dollars[k] = Box("dollar", 5 * k, -3, 0, button, zombies[k]);
			runs[k].active = false;
		}
		menu.zombi1 = zombies[1];
		menu.zombi2 = zombies[2];
		menu.zombi3 = zombies[3];
		menu.zombi4 = zombies[4];
		menu.zombi5 = zombies[5];
		menu.dollar2 = dollars[2];
		menu.dollar3 = dollars[3];
		menu.dollar4 = dollars[4];
		menu.dollar5 = dollars[5];
		menu.run2 = runs[2];
		menu.run3 = runs[3];
		menu.run4 = runs[4];
		menu.run5 = runs[5];
	}

	static void Run(string level) {
		GameObject player = Player();
		// Each of levels 1 to 5 puts its own run script on the player; any other name that reaches
		// Run throws here.
		MonoBehaviour script = level switch {
			"1" => player.AddComponent<hareket>(),
			"2" => player.AddComponent<hareket2>(),
			"3" => player.AddComponent<hareket3>(),
			"4" => player.AddComponent<hareket4>(),
			"5" => player.AddComponent<hareket5>(),
			_ => throw new ArgumentException("no level " + level),
		};
		// The five scripts are different classes with the same field names, so Level and the loop
		// below set their fields through dynamic.
		dynamic run = script;
		Level(run, player);
		GameObject[] layouts = Layouts();
		// Slot s gets layout s % 11, so the 66 slots hold each of the 11 kinds six times; slot 12,
		// for example, gets the car at x -0.4.
		for (int slot = 0; slot < 66; slot++) run.engeller[slot] = layouts[slot % layouts.Length];
	}

	static void Tutorial() {
		GameObject player = Player();
		howtoscript tutorial = player.AddComponent<howtoscript>();
		Level(tutorial, player);
		tutorial.rightscreen = new Texture("right");
		tutorial.leftscreen = new Texture("left");
		tutorial.upscreen = new Texture("up");
		tutorial.tapscreen = new Texture("tap");
		tutorial.engeller[1] = Layout(Pickup<dinamitscript>("dinamit"));
	}

	static GameObject Player() {
		// The player starts in the middle lane at x -0.4, z 0. Its box is 0.5 wide and 1.8 tall
		// and, unlike the obstacles and pickups, is not a trigger.
		GameObject player = Box("zombi", -0.4f, 0, 0, new Vector3(0.5f, 1.8f, 0.5f));
		player.tag = "Player";
		Animator animator = player.AddComponent<Animator>();
		animator.length = 1;
		animator.defaultState = "Base Layer.sprint";
		return player;
	}

	/// <summary>
	/// What a run scene and the tutorial share: the player's camera and hand, sounds, the Finish
	/// object that counts coins in its x scale, prefabs, textures and the scenery.
	/// </summary>
	static void Level(dynamic script, GameObject player) {
		// As a child of the player, 3 up and 6 behind, the camera follows every move of the
		// player.
		GameObject camera = Make("Main Camera", -0.4f, 3, -6, player);
		script.zombi = player;
		script.kamera = camera;
		script.zombieli = Make("zombieli", -0.1f, 1, 0, player);
		script.ziplamaObject = Sound("ziplama");
		script.atessesi = Sound("ates");
		script.carpismaObject = Sound("carpisma");
		script.muzik = Sound("muzik");
		// These three sounds are kept in no field; only their names and tags tie them to anything.
		Sound("altinsesi");
		Sound("yesiltassesi", "yesiltas");
		Sound("magnetsesi", "GameController");
		GameObject finish = Make("Finish", 0, 0, 0);
		finish.tag = "Finish";
		// Both x and z start at 0; y stays 1.
		finish.transform.localScale = new Vector3(0, 1, 0);
		script.magnetobject = finish;
		// One explosion prefab serves both the pumpkin and the missile.
		GameObject explosion = Engine.Prefab(new GameObject("patlama"));
		// The pumpkin is a 0.3 trigger cube at the origin, registered as a prefab once its script
		// is attached.
		GameObject pumpkin = Box("balkabagi", 0, 0, 0, new Vector3(0.3f, 0.3f, 0.3f), null, true);
		pumpkin.AddComponent<balkabagiscript>().patlama = explosion;
		script.balkabagi = Engine.Prefab(pumpkin);
		GameObject missile = new GameObject("fuze");
		missile.AddComponent<fuzescript>().patlama = explosion;
		script.fuze = Engine.Prefab(missile);
		GameObject road = new GameObject("duzyol");
		road.AddComponent<yolsilme>();
		script.duzyol = Engine.Prefab(road);
		script.dinamitTexture = new Texture("dinamit");
		script.fuzeTexture = new Texture("fuze");
		script.magnetTexture = new Texture("magnet");
		script.sandglasstexture = new Texture("sandglass");
		script.altintexture = new Texture("altin");
		script.arkaplan = new Texture("arkaplan");
		script.scoretexture = new Texture("score");
		script.playbutton = new Texture("play");
		script.menubutton = new Texture("menu");
		script.highscoretexture = new Texture("highscore");
		script.guiSkin = new GUISkin("skin");
		// The city and the light are placed ahead along z, and both get the player's camera.
		Make("sehir", 0, 0, 35).AddComponent<cityscript>().kamera = camera;
		Make("isik", 0, 10, 39).AddComponent<pointlightscript>().kamera = camera;
	}

	/// <summary>
	/// One layout of each kind; the road runs along z, the lanes from x -1.45 to 0.68 with the
	/// player starting in the middle at -0.4.
	/// </summary>
	static GameObject[] Layouts() {
		// Three pickups share dinamitscript and differ only in name (dinamit, fuze, time), and
		// cuvalscript and yesiltasscript are both named yesiltas. The cars stand at x -0.4, 0.4
		// and 6.5.
		return new[] {
			Layout(Obstacle("barier", -0.4f, new Vector3(2.6f, 1, 0.4f))),
			Layout(Car<arachareket>(-0.4f)),
			Layout(Car<arachareketters>(0.4f)),
			Layout(Car<yesilarachareket>(6.5f)),
			Layout(Coins()),
			Layout(Pickup<cuvalscript>("yesiltas")),
			Layout(Pickup<yesiltasscript>("yesiltas")),
			Layout(Pickup<magnetscript>("magnet")),
			Layout(Pickup<dinamitscript>("dinamit")),
			Layout(Pickup<dinamitscript>("fuze")),
			Layout(Pickup<dinamitscript>("time")),
		};
	}

	/// <summary>
	/// Every layout is an engel root at the origin carrying engelscript, with its part as a child.
	/// The root is registered as a prefab, so its copies come out named engel(Clone).
	/// </summary>
	static GameObject Layout(GameObject part) {
		GameObject root = new GameObject("engel");
		root.AddComponent<engelscript>();
		part.transform.parent = root.transform;
		return Engine.Prefab(root);
	}

	static GameObject Obstacle(string name, float x, Vector3 size) {
		// Obstacles are trigger boxes at road level, y 0, tagged Respawn.
		GameObject obstacle = Box(name, x, 0, 0, size, null, true);
		obstacle.tag = "Respawn";
		return obstacle;
	}

	static GameObject Car<T>(float x) where T : MonoBehaviour, new() {
		// A car is an obstacle 0.8 wide, 1 tall and 2 long along the road, driven by the script T.
		GameObject car = Obstacle("araba", x, new Vector3(0.8f, 1, 2));
		car.AddComponent<T>();
		return car;
	}

	static GameObject Pickup<T>(string name, float x = -0.4f, float z = 0) where T : MonoBehaviour, new() {
		// Pickups are 0.5 trigger cubes, in the middle lane unless x says otherwise.
		GameObject pickup = Box(name, x, 0, z, new Vector3(0.5f, 0.5f, 0.5f), null, true);
		pickup.AddComponent<T>();
		return pickup;
	}

	/// <summary>
	/// Three coins in the middle lane and three beside it, which only a magnet brings in.
	/// </summary>
	static GameObject Coins() {
		GameObject group = new GameObject("altinlar");
		group.AddComponent<altinlarscript>();
		// For i = 0, 1 and 2, both rows get coins at z 0, 2 and 4: the middle lane at x -0.4 and
		// the row beside it at 0.3. Each coin is made first and then parented, so it keeps these
		// positions.
		for (int i = 0; i < 3; i++) {
			Pickup<altinscript>("altin", -0.4f, 2 * i).transform.parent = group.transform;
			Pickup<altinscript>("altin", 0.3f, 2 * i).transform.parent = group.transform;
		}
		return group;
	}
}
