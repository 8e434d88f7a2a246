using UnityEngine;

public class VehicleRun : MonoBehaviour
{
		// speed that the cars will run in´the game
		public float speed;
		public bool right;
		public GameController2 gameController;

	// Start is called when the object with this component is created .. classe added for prefabs vehicles never called directly
	void Start ()
	{
		//select the direction for the car
		if (!right) {
			// Left-going cars flip around the Y axis to face their direction of travel.
			transform.Rotate(0,180,0);
		}
	}
	

	void FixedUpdate ()
	{
		//pick the current position
		Vector3 position = transform.position;
		//update the current speed
		speed = gameController.difficultyFactor;

		//advances the car in the selecte direction .. right or left
		if (right) {
			// Movement is scaled by time, so a difficultyFactor of 2 moves the car 2 units a
			// second.
			position.x += Time.deltaTime * speed;
			transform.position=position;

		}else{
			position.x -= Time.deltaTime * speed;

			transform.position=position;
		}
		
	}
}
