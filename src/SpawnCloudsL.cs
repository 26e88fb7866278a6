/*
 * Spawns one of six cloud prefabs at this object's x position, then waits 15 to 20 seconds and
 * starts the same coroutine again, so clouds keep appearing one at a time.
 */
using UnityEngine;
using System.Collections;

// This is the second spawn script on a seprarte plane, looks more natural

public class SpawnCloudsL : MonoBehaviour {
	
	
	public GameObject cloud1;
	public GameObject cloud2;
	public GameObject cloud3;
	public GameObject cloud4;
	public GameObject cloud5;
	public GameObject cloud6;
	float cloud;
	
	// Use this for initialization
	void Start () {
		StartCoroutine ("SpawnCloudRepeating");
	}
	
	IEnumerator SpawnCloudRepeating(){
		// Integer Random.Range excludes its maximum, so cloud is 1 to 6, one value per prefab.
		cloud = Random.Range (1,7);
		
		if(cloud == 1){
			Instantiate (cloud1, new Vector2(transform.position.x, Random.Range (3f,2f)), Quaternion.identity);
		}
		
		if(cloud == 2){
			Instantiate (cloud2, new Vector2(transform.position.x, Random.Range (3f,2f)), Quaternion.identity);
		}
		
		if(cloud == 3){
			Instantiate (cloud3, new Vector2(transform.position.x, Random.Range (3f,2f)), Quaternion.identity);
		}
		
		if(cloud == 4){
			// Clouds 4 to 6 spawn lower, at heights between 1.5 and 2.5 instead of 2 to 3.
			Instantiate (cloud4, new Vector2(transform.position.x, Random.Range (2.5f,1.5f)), Quaternion.identity);
		}
		
		if(cloud == 5){
			Instantiate (cloud5, new Vector2(transform.position.x, Random.Range (2.5f,1.5f)), Quaternion.identity);
		}
		
		if(cloud == 6){
			Instantiate (cloud6, new Vector2(transform.position.x, Random.Range (2.5f,1.5f)), Quaternion.identity);
		}
		
		yield return new WaitForSeconds(Random.Range (15f,20f));
		StartCoroutine ("SpawnCloudRepeating");
	}
}
