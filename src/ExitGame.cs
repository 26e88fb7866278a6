/*
 * Closes the application when this object's collider is clicked or tapped.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour {


	void OnMouseDown(){
		Application.Quit ();
	}
}
