/*
 * Draws a game-over panel on every GUI pass: a picture box with RESTART and EXIT buttons placed
 * over its lower part.
 */
using UnityEngine;

public class GameOver : MonoBehaviour
{
		public Texture2D icon;
		void Start ()
		{

		}
		
		void Update ()
		{
		
		}

		void OnGUI ()
		{
				// draws a picture
				GUI.Box (new Rect (Screen.width / 4, 50, Screen.width / 2, 320), icon);
				// represents the button "Restart" 
				if (GUI.Button (new Rect (Screen.width / 4 + 10, 240, Screen.width / 2 - 20, 50), "RESTART")) {
						// Loads scene index 0, the same index that the help screen's main-menu
						// button loads.
						Application.LoadLevel (0);
				}
				// represents the button "exit" 
				if (GUI.Button (new Rect (Screen.width / 4 + 10, 300, Screen.width / 2 - 20, 50), "EXIT")) {
						Application.Quit ();
				}
		}
}
