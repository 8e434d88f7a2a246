using System.Linq;
using UnityEngine;
using Xunit;

// One test a job, through the scenes that the start builds; the engine stand-in is shared, so they run
// one at a time in this class.
public class GameTests
{
	/// <summary>
	/// The engine's state is static, so the scene builder and the quit flag are reset in case an
	/// earlier test changed them.
	/// </summary>
	static void Load (int scene)
	{
		Engine.buildScene = Scenes.Build;
		Engine.quit = false;
		Engine.Load (scene);
		Engine.Frame ();
	}

	static void Click (float x, float y)
	{
		Engine.click = new Vector2 (x, y);
		Engine.Frame ();
	}

	static void Key (KeyCode key)
	{
		Engine.key = key;
		Engine.Frame ();
	}

	static void Touch (float x, float y)
	{
		Engine.touch = new Vector2 (x, y);
		Engine.Frame ();
	}

	static GameObject Find (string name)
	{
		return Engine.objects.First (o => o.name == name);
	}

	static Vector3 Frog { get { return Find ("Frog").transform.position; } }

	static int Drawn (string content)
	{
		return Engine.drawn.Count (d => d.EndsWith (" " + content));
	}

	[Fact]
	public void MainMenuButtonsLoadTheirScenesOrQuit ()
	{
		// The menu buttons are 80 pixels apart, at y 135, 215, 295 and 375. The last one quits.
		foreach ((int y, int scene) in new [] { (135, 4), (215, 2), (295, 3) }) {
			Load (0);
			Click (400, y);
			Assert.Equal (scene, Engine.level);
		}
		Load (0);
		Click (400, 375);
		Assert.True (Engine.quit);
	}

	[Fact]
	public void HelpShowsBothControlsAndGoesBackToTheMenu ()
	{
		Load (2);
		Assert.Equal (1, Drawn ("KEYBOARD CONTROLLER"));
		Assert.Equal (1, Drawn ("TOUCH"));
		Click (400, 385);
		Assert.Equal (0, Engine.level);
	}

	[Fact]
	public void GameOverRestartsAtTheMenuOrQuits ()
	{
		Load (5);
		Click (400, 265);
		Assert.Equal (0, Engine.level);
		Load (5);
		Click (400, 325);
		Assert.True (Engine.quit);
	}

	[Fact]
	public void HudShowsLivesScoreLevelAndExits ()
	{
		Load (4);
		Assert.Equal (3, Drawn ("heart"));
		Assert.Equal (1, Drawn ("SCORE: 0"));
		Assert.Equal (1, Drawn ("LEVEL: 1"));
		Click (745, 35);
		Assert.Equal (0, Engine.level);
	}

	[Fact]
	public void ScoreLosesAPointAboutEveryTenSeconds ()
	{
		Load (4);
		Engine.Run (9.8f);
		Assert.Equal (1, Drawn ("SCORE: 0"));
		Engine.Run (0.4f);
		Assert.Equal (1, Drawn ("SCORE: -1"));
	}

	[Fact]
	public void StreetsKeepMakingCarsThatMoveAtDifficultySpeed ()
	{
		Load (4);
		// Instantiate appends to the objects list, so once a clone appears, the last object is
		// that car.
		while (!Engine.objects.Any (o => o.name.EndsWith ("(Clone)")))
			Engine.Frame ();
		Transform car = Engine.objects.Last ().transform;
		float start = car.position.x;
		Engine.Run (1);
		// Difficulty 2 moves a car about 2 units in one second, checked to two decimal places.
		Assert.Equal (2, System.Math.Abs (car.position.x - start), 2);

		Engine.Run (120);
		foreach (float street in new [] { -3, -1.5f, 0, 1.5f })
			Assert.True (Engine.objects.Count (o => o.name.EndsWith ("(Clone)") && o.transform.position.y == street) > 2);
	}

	[Fact]
	public void TapMovesTheFrogTowardItInsideTheScreen ()
	{
		Load (4);
		Touch (100, 500);
		Assert.InRange (Frog.y, -4.4f, 3.3f);
		Assert.InRange (Frog.x, -5, -0.1f);
		Vector3 turn = Find ("Frog").transform.rotation.eulerAngles;
		Assert.Equal (0, turn.x, 3);
		Assert.Equal (0, turn.y, 3);
		Assert.InRange (turn.z, 1, 89);
		// Tapping the bottom-left corner drives the frog left until limitWalk stops it near x -6,
		// while it stays on row -4.5.
		for (int i = 0; i < 5; i++)
			Touch (0, 0);
		Assert.InRange (Frog.x, -6.17f, -5.9f);
		Assert.Equal (-4.5f, Frog.y, 3);
	}

	[Fact]
	public void ArrowKeysStepAndTurnTheFrogWithinLimitWalk ()
	{
		Load (4);
		foreach ((KeyCode key, float x, float y, float angle) in new [] {
			(KeyCode.UpArrow, 0, -4.3f, 0), (KeyCode.DownArrow, 0, -4.5f, 180),
			(KeyCode.LeftArrow, -0.2f, -4.5f, 90), (KeyCode.RightArrow, 0, -4.5f, 270) }) {
			Key (key);
			Assert.Equal (x, Frog.x, 3);
			Assert.Equal (y, Frog.y, 3);
			Assert.Equal (angle, Find ("Frog").transform.rotation.eulerAngles.z, 3);
		}
		// Forty steps of 0.2 would reach x -8, but limitWalk.x of 6 holds the frog at -6.
		for (int i = 0; i < 40; i++)
			Key (KeyCode.LeftArrow);
		Assert.Equal (-6, Frog.x, 3);
	}

	[Fact]
	public void HitLeavesBloodResetsTheFrogTakesAHeartAndTheLastLifeEndsTheGame ()
	{
		Load (4);
		GameController2 controller = Find ("GameController").GetComponent<GameController2> ();
		Transform frog = Find ("Frog").transform, bus = Find ("Bus").transform;
		for (int life = 2; life >= 0; life--) {
			// Putting the bus on the frog makes them overlap in the next frame. Each hit moves the
			// frog back to -4.5 and takes one life.
			frog.position = new Vector3 (0, -3.6f, 0);
			bus.position = frog.position;
			Engine.Frame ();
			Assert.Equal (-4.5f, frog.position.y, 3);
			Assert.Equal (life, controller.lifes);
			Assert.True (frog.GetComponent<AudioSource> ().isPlaying);
			if (life == 2) {
				Assert.Equal (2, Drawn ("heart"));
				Assert.Equal (2, Engine.objects.Count (o => o.name.StartsWith ("Blood")));
			}
			Engine.Frame ();
		}
		Assert.Equal (stateMachine.LOSE, controller.GetCurrentState ());
		Assert.Equal (5, Engine.level);
	}

	[Fact]
	public void CrossingRaisesLevelScoreAndSpeedAndResetsTheFrog ()
	{
		Load (4);
		// The frog is placed at limitWalk.y, 4.5, on the top edge.
		Find ("Frog").transform.position = new Vector3 (0, 4.5f, 0);
		Assert.True (Find ("Frog").GetComponent<PlayerBehaviour> ().Win ());
		Engine.Frame ();
		Assert.Equal (1, Drawn ("LEVEL: 2"));
		Assert.Equal (1, Drawn ("SCORE: 1"));
		Assert.Equal (-4.5f, Frog.y, 3);
		VehicleController street = Find ("Street1").GetComponent<VehicleController> ();
		// The new speed is 2 plus difficultyAdd 0.5, which is 2.5, and the vehicle count goes up
		// by one, from 2 to 3.
		Assert.Equal (2.5f, street.speed);
		Assert.Equal (3, street.totalVehicle);
	}

	[Fact]
	public void VehicleBehaviourCarMovesInPlayAndIsGonePastItsLimit ()
	{
		Load (4);
		Engine.Run (1);
		// After one second the bus has gone from x 6 to about 5.
		Assert.Equal (5, Find ("Bus").transform.position.x, 1);
		Engine.Run (14);
		Assert.DoesNotContain (Engine.objects, o => o.name == "Bus");
	}
}
