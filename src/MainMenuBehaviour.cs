/*
 * Draws the main menu on every GUI pass: a panel, a title box and four 70-pixel buttons spaced 80
 * pixels apart, which load scenes 4, 2 and 3 or quit.
 */
using UnityEngine;

public class MainMenuBehaviour : MonoBehaviour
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
				//draws some buttons and defines their behaviors
				GUI.skin.button.fontSize = 40;
				// The outer panel spans the middle half of the screen width and runs 400 pixels
				// down from y 50, so it encloses the last button, which ends at y 410.
				GUI.Box (new Rect (Screen.width / 4, 50, Screen.width / 2, 400),"");
				GUI.Box (new Rect (Screen.width / 4 + 10, 60, Screen.width / 2 - 20, 30), "FROG STREET - VERSION 3.0.1");
				if (GUI.Button (new Rect (Screen.width / 4 + 10, 100, Screen.width / 2 - 20, 70), "START")) {
						Application.LoadLevel (4);
				}
				if (GUI.Button (new Rect (Screen.width / 4 + 10, 180, Screen.width / 2 - 20, 70), "HELP")) {
						Application.LoadLevel (2);
				}
				if (GUI.Button (new Rect (Screen.width / 4 + 10, 260, Screen.width / 2 - 20, 70), "ABOUT")) {
						Application.LoadLevel (3);
				}
				if (GUI.Button (new Rect (Screen.width / 4 + 10, 340, Screen.width / 2 - 20, 70), "EXIT")) {
						Application.Quit ();
				}
	
		}
}
