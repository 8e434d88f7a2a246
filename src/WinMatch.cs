using UnityEngine;

public class WinMatch : MonoBehaviour
{
		public GameController2 gameController;
		public PlayerWalk Player;

	
		void Start ()
		{
		}
	
		void Update ()
		{

		}

		/// <summary>
		/// The tag Player must be on the object with the PlayerWalk that is assigned here.
		/// </summary>
		void OnTriggerEnter2D (Collider2D other)
		{
				// increment player's points ... method called when the player hits the game area top
		
				if (other.tag == "Player") {

						gameController.UpLevel ();
						// The level goes up before the reset, so the new traffic settings already
						// hold when the player returns.
						Player.StartPosition ();
				}
		}
}
