using UnityEngine;

public class ScrollForeground : MonoBehaviour {

	// The script to set the fore ground to scroll 

	public float scrollSpeed;											// Different scroll speed to the back ground as it is behind the terrain
	public float tileSize;	// a length of the tile to move using the modulus operator
	ArcherController player;										
	float position;														// The position in its path
	Vector3 startPosition;												// should always be the same as it will loop
	
	// Use this for initialization
	void Start () {
		
		player = GameObject.Find ("Player").GetComponent <ArcherController>();
		startPosition = transform.position;  // starting full view to careful not to change this
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(player.running){
				position = Time.timeSinceLevelLoad -1; 
				// Modulus to set a limit on the scroll range 
				//then increment the scroll speed along the x plane based on time passed with each update 
				// then set the new position to repeat back to the beginning when the tile is reached
				float targetPlatform = Mathf.Repeat (position*scrollSpeed, tileSize); 
				transform.position = startPosition -Vector3.right*targetPlatform; 
		}
	}
}
