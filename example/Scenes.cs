using System.Collections.Generic;
using UnityEngine;

// The host's part that Unity's scene files held: each scene of the build order, built from the game's
// classes. Art and sound are blank named placeholders.
public static class Scenes
{
	/// <summary>
	/// Only build indexes 0, 2, 4 and 5 add objects. Any other index gives a scene holding just the
	/// camera.
	/// </summary>
	public static List<GameObject> Build (int index)
	{
		// With orthographic size 5, half the screen's height spans 5 world units around the
		// camera's x and y.
		GameObject camera = new GameObject ("Main Camera");
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.AddComponent<Camera> ().orthographicSize = 5;
		List<GameObject> scene = new List<GameObject> { camera };
		// This object is made for every index, but the street scene never adds it.
		GameObject screen = new GameObject ("Screen");
		switch (index) {
		case 0:
			screen.AddComponent<MainMenuBehaviour> ().icon = Art ("icon");
			scene.Add (screen);
			break;
		case 2:
			HelpBehaviour help = screen.AddComponent<HelpBehaviour> ();
			help.keyboard = Art ("keyboard");
			help.esc = Art ("esc");
			help.exit = Art ("exit");
			help.touch = Art ("touch");
			scene.Add (screen);
			break;
		case 4:
			Street (scene);
			break;
		case 5:
			screen.AddComponent<GameOver> ().icon = Art ("gameover");
			scene.Add (screen);
			break;
		}
		return scene;
	}

	static Texture2D Art (string name)
	{
		return new Texture2D { name = name };
	}

	static AudioClip Sound (string name)
	{
		return new AudioClip { name = name };
	}

	// An object with a box of the given size at x, y.
	static GameObject Body (string name, float x, float y, float width, float height, bool trigger, string tag = "Untagged")
	{
		GameObject body = new GameObject (name) { tag = tag };
		body.transform.position = new Vector3 (x, y, 0);
		Collider2D box = body.AddComponent<Collider2D> ();
		box.size = new Vector2 (width, height);
		box.isTrigger = trigger;
		return body;
	}

	static void Street (List<GameObject> scene)
	{
		GameObject game = new GameObject ("GameController");
		GameController2 controller = game.AddComponent<GameController2> ();
		controller.basePoints = 1;
		controller.timeToScore = 3;
		controller.difficultyFactor = 2;
		controller.difficultyAdd = 0.5f;
		controller.lifes = 3;
		// Each street starts with two vehicles.
		controller.totalEnemyStreet1 = controller.totalEnemyStreet2 = controller.totalEnemyStreet3 = controller.totalEnemyStreet4 = 2;
		controller.heart = Art ("heart");
		controller.exit = Art ("exit");
		controller.gameover = Art ("gameover");
		scene.Add (game);

		VehicleController [] streets = new VehicleController [4];
		for (int i = 0; i < 4; i++) {
			// Even rows run right and start at x -7.5, and odd rows run left from 7.5. The rows
			// lie at y = -3 + 1.5 i, which gives -3, -1.5, 0 and 1.5.
			bool right = i % 2 == 0;
			float y = -3 + 1.5f * i, start = right ? -7.5f : 7.5f;
			GameObject street = new GameObject ("Street" + (i + 1));
			street.transform.position = new Vector3 (start, y, 0);
			streets [i] = street.AddComponent<VehicleController> ();
			streets [i].streetRight = right;
			streets [i].respown = true;
			streets [i].gameController = controller;
			// These car prefabs are never added to the scene, so they sit outside it until a
			// street copies them in.
			streets [i].vehicles = new [] { Car ("Car"), Car ("Truck") };
			// The gate sits at the far end of its street, at -start. Street 1's gate is therefore
			// at x 7.5, y -3.
			GameObject gate = Body ("Gate" + (i + 1), -start, y, 0.5f, 1, true);
			gate.AddComponent<PassVehicle> ().vehicleController = streets [i];
			scene.Add (street);
			scene.Add (gate);
		}
		controller.street1 = streets [0];
		controller.street2 = streets [1];
		controller.street3 = streets [2];
		controller.street4 = streets [3];

		// The frog starts on the bottom row at y -4.5, tagged "Player".
		GameObject frog = Body ("Frog", 0, -4.5f, 0.8f, 0.8f, false, "Player");
		Animator animator = frog.AddComponent<Animator> ();
		frog.AddComponent<AudioSource> ();
		frog.AddComponent<Rigidbody2D> ();
		PlayerWalk walk = frog.AddComponent<PlayerWalk> ();
		walk.speed = 0.5f;
		// The blood objects stay out of the scene and are shared as prefabs by PlayerBehaviour and
		// PlayerKill.
		GameObject [] bloods = { new GameObject ("Blood1"), new GameObject ("Blood2"), new GameObject ("Blood3") };
		PlayerBehaviour player = frog.AddComponent<PlayerBehaviour> ();
		player.limitWalk = new Vector2 (6, 4.5f);
		player.animatorPlayer = animator;
		player.prefabBlood1 = bloods [0];
		player.prefabBlood2 = bloods [1];
		player.prefabBlood3 = bloods [2];
		player.walkAudio = Sound ("walk");
		player.deadAudio = Sound ("dead");
		PlayerKill kill = frog.AddComponent<PlayerKill> ();
		kill.gamecontroller = controller;
		kill.bloods = bloods;
		kill.audioClip = Sound ("dead");
		scene.Add (frog);

		// This trigger spans y 4.8 to 5.4 and x -6.7 to 6.7, across the whole top.
		GameObject top = Body ("WinMatch", 0, 5.1f, 13.4f, 0.6f, true);
		WinMatch win = top.AddComponent<WinMatch> ();
		win.gameController = controller;
		win.Player = walk;
		scene.Add (top);

		// The bus starts at x 6 on row y 3, above the four streets.
		GameObject bus = Body ("Bus", 6, 3, 1.2f, 0.8f, false, "vehicle");
		VehicleBehaviour busBehaviour = bus.AddComponent<VehicleBehaviour> ();
		busBehaviour.gamecontroller = controller;
		busBehaviour.walk = 0.01f;
		busBehaviour.limit = -7;
		scene.Add (bus);
	}

	// A car prefab: kept out of the scene, copied in by its street.
	static GameObject Car (string name)
	{
		GameObject car = Body (name, 0, 0, 1.2f, 0.8f, false, "vehicle");
		car.AddComponent<VehicleRun> ();
		return car;
	}
}
