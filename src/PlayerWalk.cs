using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class PlayerWalk : MonoBehaviour
{
		public Camera cam;
		//vector speed to moving the graph contents
		public float speed;
		private float maxWidth;
		private float maxheight;
		private bool canControl;
		private Animator animator;
		private AudioSource audio;

		//startPosition is used to restart the rabbit, when it is hit by a vehicle
		private Vector3 startPosition;

		// Use this for initialization
		void Start ()
		{
				//define the area of the game ... in all X and Y directions
				cam = Camera.main;
		
				// The top-right screen corner in world space gives the bound; with the camera
				// centred it mirrors to the lower left.
				Vector3 vectorRight = new Vector3 (Screen.width, Screen.height, 0);
				Vector3 topRight = cam.ScreenToWorldPoint (vectorRight);
		
		
		
				// This leaves a margin of half a unit inside the screen edge.
				float sizeX = (1.0f - 0.5f);
				maxWidth = topRight.x - sizeX;
		
				float sizeY = (1.0f - 0.5f);
				maxheight = topRight.y - sizeY;
		
		
		
				//get the current Animator controller
				animator = GetComponent<Animator> ();
				//get the audio component
				audio = GetComponent<AudioSource> ();
		
				//store the startPosition used when the rabbit is hit .. used in metho "StartPosition"
				startPosition = transform.position;
		}

		//when the player clicks or touches on the screen, this method plays an animation and also plays audio clip
		IEnumerator AnimationJump ()
		{
				//set the sprite animation
				animator.SetBool ("jump", true);
		
				//play the audio clip
				audio.Play ();
		
				//wait the time needed to the animation finish the execution process .. after it is stop!
				yield return new WaitForSeconds (0.2f);
				//stop the animation
				animator.SetBool ("jump", false);
		}

		//this method verify each time the player toches or clicks on the screen
		void FixedUpdate ()
		{
				//verify whether there is a click or a touch on teh screen
				if (Input.touchCount > 0) {
						//pick the first click or touch
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
								//pick the screen position touched or clicked
								Vector2 touchPosition = Input.GetTouch (0).rawPosition;
								//store itn a three dimension vector .. 
								Vector3 temp = new Vector3 (touchPosition.x, touchPosition.y, 0);
								//convert the screen point into a world point
								temp = Camera.main.ScreenToWorldPoint (temp);
				

								//interpolate between the rabbit position and the position touched
								Vector3 direction = Vector3.Lerp (transform.position, temp, speed);
				
								//limit the place where the rabbit can go .. MAX and MIN .. x and y respectively
								float clampedX = Mathf.Clamp (direction.x, -maxWidth, maxWidth);
								float clampedY = Mathf.Clamp (direction.y, -maxheight, maxheight);
								//vector containing the limited position
								direction = new Vector3 (clampedX, clampedY, direction.z);

				
								//call the animation
								StartCoroutine (AnimationJump ());
								//modify the rotation, depending on the rabbit position touched
								Vector3 up = new Vector3 (0.0f, 0.0f, 1.0f);
								// The sprite keeps facing the camera and turns in its plane toward the target.
								transform.rotation = Quaternion.LookRotation (up, direction - transform.position);
				
								//move the rabbit to the positon, since the game area touched
								rigidbody2D.MovePosition (direction);
						}
						
				}
				
		}

		// method used by others classes to restart the rabbit position
		public void StartPosition ()
		{
				transform.position = startPosition;
		}
}
