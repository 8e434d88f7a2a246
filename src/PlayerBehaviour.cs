/*
 * Moves a player sprite one fixed step per arrow key press or per tap in a screen-third zone, and
 * turns it to face the move. Update runs Move, clears the animator's jump flag after about 0.1
 * seconds, then clamps the position into a rectangle centred on the origin. Hitting an object
 * tagged vehicle spawns a random blood prefab, plays the death clip, resets the position and
 * lowers currentLife. Win checks whether y has reached 4.5.
 */
using System;
using UnityEngine;

public class PlayerBehaviour : MonoBehaviour
{
	// Start is called when the object with this component is created
		public float speedWalk = 0.2f;
		public float walk = 1;
		/// <summary>
		/// Half-extents around the world origin; after every move Update clamps x to plus or minus
		/// limitWalk.x and y to plus or minus limitWalk.y.
		/// </summary>
		public Vector2 limitWalk;
		public Animator animatorPlayer;
		public GameObject prefabBlood1;
		public GameObject prefabBlood2;
		public GameObject prefabBlood3;
		private float currentTimeToAnime;
		/// <summary>
		/// Public, but Start overwrites any inspector value with the object's position when it
		/// starts.
		/// </summary>
		public Vector3 startPosition;
		private int _currentLife;
		// to play the walking sound
		public AudioClip walkAudio;
		// to play the dying sound
		public AudioClip deadAudio;

		//number of lives the player has
		private int life = 4;
		void Start ()
		{
			startPosition = transform.position;
			currentLife = life;
		}

		/// <summary>
		/// Passes straight through to _currentLife; Start sets it to life (4), and each vehicle
		/// collision lowers it by one.
		/// </summary>
		public int currentLife {
				get {
						return _currentLife;
				}
		
				set {
						_currentLife = value;
				}
		}

		private void walkUp ()
		{
				animatorPlayer.SetBool ("jump", true);
				Vector3 temp = transform.position;
				// One step is walk * speedWalk world units; with the defaults 1 and 0.2, each
				// press moves the sprite 0.2.
				temp.y += walk * speedWalk;
				transform.position = temp;	

				// The z angle is truncated to int, and the reset to identity runs only when it
				// differs from this direction's angle.
				int currentAngle = (int)transform.rotation.eulerAngles.z;
				if (currentAngle != 0) {
						transform.rotation = Quaternion.Euler (0, 0, 0);
						transform.Rotate (0, 0, 0);
				}
	
		}

		private void walkDown ()
		{
				animatorPlayer.SetBool ("jump", true);
				Vector3 temp = transform.position;
				temp.y -= walk * speedWalk;
				transform.position = temp;
		
				int currentAngle = (int)transform.rotation.eulerAngles.z;
				if (currentAngle != 180) {
						transform.rotation = Quaternion.Euler (0, 0, 0);
						transform.Rotate (0, 0, 180);
				}
		}

		private void walkRight ()
		{
				animatorPlayer.SetBool ("jump", true);
				Vector3 temp = transform.position;
				temp.x += walk * speedWalk;
				transform.position = temp;

				int currentAngle = (int)transform.rotation.eulerAngles.z;
				// Facing angles about z are up 0, left 90, down 180 and right 270; rotation is
				// reset to identity before each turn.
				if (currentAngle != 270) {
						transform.rotation = Quaternion.Euler (0, 0, 0);
						transform.Rotate (0, 0, 270);
			
				}
		}

		private void walkLeft ()
		{
				animatorPlayer.SetBool ("jump", true);
				Vector3 temp = transform.position;
				temp.x -= walk * speedWalk;
				transform.position = temp;
		
				int currentAngle = (int)transform.rotation.eulerAngles.z;
				if (currentAngle != 90) {
						transform.rotation = Quaternion.Euler (0, 0, 0);
						transform.Rotate (0, 0, 90);
				}
		}

		public bool Win(){
				bool win = false;
				// Fixed 4.5 threshold in world y; if limitWalk.y is below 4.5, the clamp in Update
				// keeps this from ever returning true.
				if (transform.position.y >= 4.5) {
						win = true;
				} else {
						win = false;
				}

				return win;
		}

		public void Move ()
		{
				// Assigns the walk clip every frame, replacing any death clip a collision left on
				// the source.
				audio.clip = walkAudio;
				audio.volume = 0.8f;
		
				//define behavior for the touch mode
				if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
								Vector2 touchPosition = Input.touches [0].position;
				
								// Integer thirds of the screen; touch y grows upward, so with a
								// height of 900 an up move needs y above 600 in the middle column.
								var areaTouchHeight = Screen.height / 3;
								var areaTouchWidth = Screen.width / 3;
								//to go up
								if (touchPosition.y > (areaTouchHeight * 2) && touchPosition.x > areaTouchWidth
										&& touchPosition.x < areaTouchWidth * 2) {
										walkUp ();
										audio.Play ();
								}
								//to go down
								if (touchPosition.y < areaTouchHeight && touchPosition.x > areaTouchWidth
										&& touchPosition.x < areaTouchWidth * 2) {
										walkDown ();
										audio.Play ();
								}
								//go right
								if (touchPosition.y > areaTouchHeight && touchPosition.y < Screen.height - areaTouchHeight 
										&& touchPosition.x > areaTouchWidth * 2) {
										// Right and left use the outer columns of the middle row;
										// the centre cell, the corners and exact boundaries match
										// no move.
										walkRight ();
										audio.Play ();
								}
								//go left
								if (touchPosition.y > areaTouchHeight && touchPosition.y < Screen.height - areaTouchHeight 
										&& touchPosition.x < areaTouchWidth) {
										walkLeft ();
										audio.Play ();
								}

						}
				}
		
		
				//Keyword - Actions on the Keyboard
				if (Input.GetKeyDown (KeyCode.LeftArrow)) {
						// Keys are read in the same call as touches, so a tap and a key press in
						// one frame both move the player.
						walkLeft ();
						audio.Play ();
				}
				if (Input.GetKeyDown (KeyCode.RightArrow)) {
						walkRight ();
						audio.Play ();
				}
				if (Input.GetKeyDown (KeyCode.UpArrow)) {
						walkUp ();
						audio.Play ();
				}
				if (Input.GetKeyDown (KeyCode.DownArrow)) {
						walkDown ();
						audio.Play ();
				}
		}

		// Update is called once per frame
		void Update ()
		{
				Move ();

				if (animatorPlayer.GetBool ("jump")) {
						currentTimeToAnime += Time.deltaTime;
				}
		
				// Ends the hop: the jump flag set by a walk method is cleared once more than 0.1
				// seconds of frame time have passed.
				if (currentTimeToAnime > 0.1) {
						animatorPlayer.SetBool ("jump", false);
						currentTimeToAnime = 0;
				}
				if (transform.position.x > limitWalk.x) {
						transform.position = new Vector3 (limitWalk.x, transform.position.y, transform.position.z);
			
				}
				if (transform.position.x < limitWalk.x * -1) {
						transform.position = new Vector3 (limitWalk.x * -1, transform.position.y, transform.position.z);
			
				}
				if (transform.position.y > limitWalk.y) {
						transform.position = new Vector3 (transform.position.x, limitWalk.y, transform.position.z);
			
				}
				if (transform.position.y < limitWalk.y * -1) {
						transform.position = new Vector3 (transform.position.x, limitWalk.y * -1, transform.position.z);
			
				}
		
		}

		//plays the sound of death
		private void killSound ()
		{
				audio.clip = deadAudio;
				audio.Play ();
		}

		// call if player collider a vehicle
		void OnCollisionEnter2D (Collision2D coll)
		{
				//verify whether the player has touched or hit a vehicle
				if (coll.gameObject.tag == "vehicle")
				{
						//load a random blood
						System.Random random = new System.Random ();
						// The upper bound of Next is exclusive, so this yields 1, 2 or 3, one for
						// each blood prefab case.
						int bloodGenerator = random.Next (1, 4);
					
						switch (bloodGenerator) {
						case 1:
							Instantiate (prefabBlood1, transform.position, transform.rotation);
						break;
					
						case 2:
							Instantiate (prefabBlood2, transform.position, transform.rotation);
						break;
					
						case 3:
							Instantiate (prefabBlood3, transform.position, transform.rotation);
						break;
				
						}

						audio.clip = deadAudio;
						audio.Stop ();
						
						bool initialized = false;
						// Plays then stops until the source reports that it is not playing; since
						// Stop runs just before the check, one pass normally ends the loop.
						while (!initialized) {
								audio.Play ();
								audio.Stop ();
								if (!audio.isPlaying) {
										initialized = true;
								}
						}
						// Plays the death clip from the start; after this the player returns to
						// startPosition and loses one life.
						killSound ();
						
							
							

						//restart player's position
						transform.position = startPosition;
						//decrement a life
						currentLife--;
				}
		}

		void OnGUI ()
		{
		}
}
