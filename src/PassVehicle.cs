using UnityEngine;

public class PassVehicle : MonoBehaviour
{
		public VehicleController vehicleController;
	// this PassVehicle component is added to components in the right direction gate and in the left direction
		void Start ()
		{
	
		}
	
		void Update ()
		{
	
		}

		//it is necessary to check when the car (vehicle) passes the threshold of these gates, when an enimy leaves the game area .. in this case 
		//"void OnTriggerExit2D(Collider2D other)" will be called .. to check when leaves the trigger
		void OnTriggerExit2D (Collider2D other)
		{
			//"other" is the car .. we need to check its tag
				if (other.tag == "vehicle") {
					//when the car leaves the game area, the variable "repsown" of the VehicleController, is true .. so, when it is true, the 
					//controller will create another car .. or more cars
					vehicleController.respown=true;
					vehicleController.DecCurrentVehicle ();
				}
		}
}
