using UnityEngine;

public class HelpBehaviour : MonoBehaviour
{

		public Texture2D keyboard;
		public Texture2D esc;
		public Texture2D exit;
		public Texture2D touch;
		void Start ()
		{

		}
		
		void Update ()
		{

		}

		void OnGUI ()
		{
				//two differents alternatives for playing, 
				// the first is the texture of the keyboard and buttons
				GUI.Box (new Rect (Screen.width / 4, 50, Screen.width / 2, Screen.height - 100), "HELP");
				
				// Positions are tied to a quarter of the screen width, so the panel stays centred
				// at any resolution.
				GUI.Box (new Rect (Screen.width / 4 + 10, 80, Screen.width / 2 - 20, 100), keyboard);
				GUI.Label (new Rect (Screen.width / 4 + 20, 90, Screen.width / 2 - 20, 50), "KEYBOARD CONTROLLER");
				
				GUI.Box (new Rect (Screen.width / 4 + 10, 190, Screen.width / 2 - 20, 50), string.Empty);
				// Both icons stand in for the same action, returning to the main menu.
				GUI.Box (new Rect (Screen.width / 2 - 40, 195, 40, 40), esc);
				GUI.Box (new Rect (Screen.width / 2 + 10, 195, 40, 40), exit);
				GUI.Label (new Rect (Screen.width / 4 + 20, 210, Screen.width / 2 - 20, 50), "MAIN MENU");
		
				//second option to play is touch mode
				GUI.Box (new Rect (Screen.width / 4 + 10, 250, Screen.width / 2 - 20, 100), touch);
				GUI.Label (new Rect (Screen.width / 4 + 20, 255, Screen.width / 2 - 20, 50), "TOUCH");
				
				//button back to main menu
				if (GUI.Button (new Rect (Screen.width / 4 + 10, 360, Screen.width / 2 - 20, 50), "MAIN MENU")) {
						// Scene 0 must stay the main menu for this button to work.
						Application.LoadLevel (0);
				}
		}
}
