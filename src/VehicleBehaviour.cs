using UnityEngine;

public class VehicleBehaviour : MonoBehaviour
{
		//define the speed the of the Vehicle through of the class GameController
		public GameController2 gamecontroller;
		public float speedWalk;
		//retain the current time
		private float currentTime;
		//define the distance the Vehicle takes in  each step
		public float walk = 1;
		//define the end of the game area;
		public float limit = 20f;
		//define the time to Vehicle takes a step
		public float timeToWalk = 0.5f;
		//define the initial direction the Vehicle takes
		public bool directionLeft = true;

		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
				// The speed tracks the difficulty every frame, so a level change applies to cars
				// already moving.
				speedWalk = gamecontroller.difficultyFactor;
				if(gamecontroller.GetCurrentState ()==stateMachine.PLAY)
				{
					Move ();
				}
				//decrement a Vehicle counter in the classGameController and destroy the going out of the bounds game area
				if (directionLeft) {
						// The position is cast to int, so the car may pass up to almost a whole
						// unit beyond limit before it is removed.
						if ((int)transform.position.x < limit) {
								gamecontroller.DecCurrentEnemysRight ();
								Destroy (this.gameObject);
						}
				}
				//the same do it above, but for a Vehicle of the right direction
				if (!directionLeft) {
						// For right-moving cars the limit must be positive, since one limit field
						// serves both directions.
						if ((int)transform.position.x > limit) {
								gamecontroller.DecCurrentEnemysLeft ();
								Destroy (this.gameObject);
						
						}
				}
		}
	//this method defines the moviment of the vehicles  
		public void Move ()
		{
				//if the Vehicle is in the left direction, it moves one step and decrement its current value
				if (directionLeft) {
						Vector3 temp = transform.position;
						// The step is per frame, not scaled by time, so the speed depends on frame
						// rate.
						temp.x -= walk * speedWalk;
						transform.position = temp;
				}
			//if the Vehicle is in the right direction, it moves one step and increment its current value
				if (!directionLeft) {
						Vector3 temp = transform.position;
						temp.x += walk * speedWalk;
						transform.position = temp;
				}

		}
		
		void OnCollisionEnter2D(Collision2D coll)
		{
			Debug.Log("collision2");
		}
}
