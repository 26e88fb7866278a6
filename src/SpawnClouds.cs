using UnityEngine;
using System.Collections;

public class SpawnClouds : MonoBehaviour {

	// This script is used to spawn different clouds, it was seperated into smaller clouds and larger clouds to give a more
	// effective looking scene
	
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
	
	// the spawn loop
	IEnumerator SpawnCloudRepeating(){
		
		cloud = Random.Range (1,7);					// find a cloud and instantiate
		
		if(cloud == 1){
			Instantiate (cloud1, new Vector2(transform.position.x, Random.Range (3f,4f)), Quaternion.identity);			// spawn at a range of positions and different y heights
		}
		
		if(cloud == 2){
			Instantiate (cloud2, new Vector2(transform.position.x, Random.Range (3f,4f)), Quaternion.identity);
		}
		
		if(cloud == 3){
			Instantiate (cloud3, new Vector2(transform.position.x, Random.Range (3f,4f)), Quaternion.identity);
		}
		
		if(cloud == 4){
			Instantiate (cloud4, new Vector2(transform.position.x, Random.Range (3f,4f)), Quaternion.identity);
		}
		
		if(cloud == 5){
			Instantiate (cloud5, new Vector2(transform.position.x, Random.Range (3f,4f)), Quaternion.identity);
		}
		
		if(cloud == 6){
			Instantiate (cloud6, new Vector2(transform.position.x, Random.Range (3f,4f)), Quaternion.identity);
		}
		
		yield return new WaitForSeconds(Random.Range (15f,20f));														// Wait for a set period of slightly more time than they take to cross the line
		StartCoroutine ("SpawnCloudRepeating");			// loop
	}
}
