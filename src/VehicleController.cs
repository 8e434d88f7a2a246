using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class VehicleController : MonoBehaviour
{
		//vector used to store the prefabs cars
		public GameObject[] vehicles;
		//bool used to set the car to right direction
		public bool streetRight;
		//bool used to set one more new car .. used by PassVehicle class
		public bool respown;
		//total number of cars
		public int totalVehicle;
		//speed of the cars
		public float speed;
		/// <summary>
		/// Must be assigned, since Update reads it every frame.
		/// </summary>
		public GameController2 gameController;

		//control the number of current cars in the game area, in each street independently
		private int currentVehicle;
	// Use this for initialization
		void Start ()
		{
				StartCoroutine (CreateCars ());
		}
	
		// Update is called once per frame
		void Update ()
		{
				speed = gameController.difficultyFactor;
		}

	//decrements the counter of current cars in the game area
		public void DecCurrentVehicle ()
		{
				// Only the total limit uses this count; removing a car that was never counted can
				// push it below zero.
				currentVehicle--;
		}

	//this method creates cars
		IEnumerator CreateCars ()
		{
		//initialize a infinite loop
				while (true) {
						//set the interval time that a car will be created
						yield return new WaitForSeconds (UnityEngine.Random.Range (0f, 10f));
				//allow that the car will be created depending on whether the number of current cars is less than the total cars possible in the game area
						//and the respon is true for the streetController
						if (currentVehicle < totalVehicle && respown) {
						//pick a random car
								GameObject vehicle = vehicles [UnityEngine.Random.Range (0, vehicles.Length)];
								// These values are written to the prefab asset itself, and each
								// new copy takes them when it is created.
								vehicle.GetComponent<VehicleRun> ().speed = speed;
								vehicle.GetComponent<VehicleRun> ().gameController = gameController;
								//selects the direction of the car
								if (streetRight) {
										vehicle.GetComponent<VehicleRun> ().right = true;
								} else {
										vehicle.GetComponent<VehicleRun> ().right = false;
								}
								//create the car in the game
								Instantiate (vehicle, transform.position, transform.rotation);
								//increment a car to the current counter of cars in the game area
								currentVehicle++;
						
								//set the respon to false in order to created a new vehicle when needed
								respown = false;
						} 
				} 
		}
}
