using System;
using UnityEngine;

public class PlayerKill : MonoBehaviour
{
		//vector used to store the prefabs blood
		public GameObject[] bloods;
		// controller 2 used 
		public GameController2 gamecontroller;
		//an audioClip to audioSouce
		public AudioClip audioClip;
		// the AudioSource (AudioSource)AudioClip) .. to play on the prefab the deadSound
		private AudioSource audioSource;
	// Start is called when the object with this component is created .. this class is added to prefabs rabbits.

		//startPosition is used to return rabbit to the start Position in th game area .. every time it be hit
		private Vector3 startPosition;

		/// <summary>
		/// The audio source is added at start, so the prefab needs no AudioSource of its own.
		/// </summary>
		void Start ()
		{
				startPosition = transform.position;
				//create and add the component AudioSource
				audioSource = gameObject.AddComponent<AudioSource> ();
				//set whether the sound is played in loop
				audioSource.loop = false;
				//set the audioClip to AudioSource
				audioSource.clip = audioClip;
		} 
		
		// Update is called once per frame
		void Update ()
		{
		}
		
		//this method defines what the rabbit do if a CAR hits it 
		void OnCollisionEnter2D (Collision2D coll)
		{
				//verify whether tha collision is with a CAR
				if (coll.gameObject.tag == "vehicle") {
						//plethe sound if the rabbit was killed
						audioSource.Play ();
						//show some prefab blood					
						GameObject blood = bloods [UnityEngine.Random.Range (0, bloods.Length)];
						Instantiate (blood, transform.position, transform.rotation);
						//go back the rabbit to the first position
						transform.position = startPosition;
						//decrement the rabbt lives, for each time it is hit
						gamecontroller.DecLife ();
				}
				
		}
}
