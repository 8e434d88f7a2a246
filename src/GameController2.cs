using UnityEngine;


/// <summary>
/// Holds level, score and lives for a round and feeds vehicle count and speed to the four street
/// controllers.
/// </summary>
public class GameController2 : MonoBehaviour
{
		public int basePoints = 1;  // number of points the player gets
		private float valueTimeToScore = 0.3f;
		public float difficultyFactor; //difficulty level .. speed of the vehicles on the screen
		public float difficultyAdd; //number that we will  add to the difficulty factor
		private int level;
		private int score;
		public int lifes; //number of lives the player has
		private float currentTimeToScore;
		public float timeToScore;
		public Texture2D heart;
		public Texture2D exit;
		public Texture2D gameover;
		public VehicleController street1;
		public VehicleController street2;
		public VehicleController street3;
		public VehicleController street4;
		public int totalEnemyStreet1; 
		public int totalEnemyStreet2;
		public int totalEnemyStreet3;
		public int totalEnemyStreet4;
		private stateMachine currentState = stateMachine.START;
		private int currentEnemysRight;
		private int currentEnemysLeft;


	void Start ()
	{
		//assigns the number of CARS to the street controllers, respectively
		street1.totalVehicle=totalEnemyStreet1; 
		street2.totalVehicle=totalEnemyStreet2;
		street3.totalVehicle=totalEnemyStreet3;
		street4.totalVehicle=totalEnemyStreet4;

		level = 1;
		score = 0;
		currentState = stateMachine.PLAY;

	}

	public stateMachine GetCurrentState ()
	{
		return currentState;
	}

	public void DecCurrentEnemysRight ()
	{
		currentEnemysRight--;
	}

	public void DecCurrentEnemysLeft ()
	{
		currentEnemysLeft--;
	}
	
	public void Update ()
	{
		//decrements the score over time .. method is called every frame
		DecScore ();

	}

	public void UpLevel ()
	{
		//each time the player reaches the top, the level is incremented and the difficulty factor; the number of the cars in each  
		//street controller is also incremented by 1; the player gets the base points when reaching the top
		level++;
		// The street controllers and every running car read difficultyFactor each frame, so this
		// raises the speed of cars already on the road.
		difficultyFactor += difficultyAdd;
		UpScore ();
		totalEnemyStreet1++;
		totalEnemyStreet2++;
		totalEnemyStreet3++;
		totalEnemyStreet4++;
		// Counts are pushed again because each controller keeps its own copy set in Start; raising
		// only the fields here would change nothing on the streets.
		street1.totalVehicle = totalEnemyStreet1;
		street2.totalVehicle = totalEnemyStreet2;
		street3.totalVehicle = totalEnemyStreet3;
		street4.totalVehicle = totalEnemyStreet4;
	}

	//increments the base points to the player
	public void UpScore(){

		score += basePoints;

	}

	//decrements the base points each time the accumulated time reaches timeToScore
	public void DecScore ()
	{
		// With valueTimeToScore 0.3 and timeToScore 3, a point is lost about every 10 seconds of
		// play; the score can go below zero.
		currentTimeToScore += valueTimeToScore * Time.deltaTime;

		if (currentTimeToScore >= timeToScore) {
						score -= basePoints;
						currentTimeToScore = 0;
				}
	}

	// this method increments an extra live  .. method is called when a player collects a bonus live
	public void UpLife(){
		lifes++;
	}

	// this method decrements a player's life .. and method is called when the player is hit by a CAR
	public void DecLife(){
		lifes--;
		// Scene index 5 is taken as the game-over screen, so the build order must keep it there.
		if (lifes <= 0) {
			currentState = stateMachine.LOSE;
			Application.LoadLevel (5);
		}
	}

	void OnGUI ()
	{
		//draws the heart as many times as the player has lives
		for (int i=0; i<lifes; i++) 
		{
			// Hearts sit 50 pixels apart from x 25, so lives beyond about four run into the score
			// box at x 250.
			GUI.Box(new Rect(25+(i*50),10,50,50),heart);
		}
			
		GUI.skin.box.alignment = TextAnchor.MiddleLeft;
		GUI.Box(new Rect(250,10,150,50),"SCORE: "+score);

		GUI.skin.box.alignment = TextAnchor.MiddleLeft;
		GUI.Box (new Rect(420, 10, 80, 50), "LEVEL: " + level);
		GUI.skin.box.alignment = TextAnchor.UpperCenter;
		if (GUI.Button (new Rect(Screen.width - 80, 10, 50, 50), exit)) {
			// Scene index 0 is the main menu in the build order.
			Application.LoadLevel (0);
		}

	}
	

}
