using UnityEngine;
using System.Collections;

public class Score : MonoBehaviour {
	
	//A rudimentary score script that increments points each second
	
	public float points;											// The amount of points scored in the run
	string pointstring;												// The score is set to a string instead of an int or float so that it displays sutable on the UI score display
	ArcherController player;										// The player code which is element of the earn points only during a run
	PauseGame paused;												// Pasue code to earn no points when paued
	public bool pointsMult;											// The pointsMult power up to double the points for a slight period from the UI
	public float scorePerSec = 500000.0f / 100000.0f;				// A variable that sets the points per second that the level earns based on average run length
																	// data on actual runlengths was taken, (from my gameplay only) and the overall average 500,000 for a game that typically took about
																	// 100 seconds this hard coded value was placed to increment per second	(500,000f / 100,000f) 5fps
	public int bonusMultiplier = 1;									// A variable that can be played with to control the score difficulty level, but only in a hard coded fashion
																	// only used instead of Perisitent Data levels for this 	
	public float currentPoints;
	public bool night;
	public bool snow;
	public float cycle;

	void Start () {
		player = GameObject.Find ("Player").GetComponent <ArcherController>();
		paused = GameObject.Find ("UIManager").GetComponent <PauseGame>();
		points = 0;														 // reset points
		currentPoints = points;
	}
	
	void Update () {

		
		if(player.running && !paused.paused){						// Do not increment points when paused or dead, points only increment on an ended run
		
			if(pointsMult){												// If the bonus multiplier is on then increment the score by the multiplied amount
				points = points + (SA_Singleton <PersistentData>.instance.pntLvl + 2) * scorePerSec;
			}else{
				points = points + scorePerSec;
			}		
			
		}
		
		if(points > currentPoints + 50000){				// If 50k has been reached then change the background to day or night
			StartCoroutine("Cycle");
		}
		

	}
	
	IEnumerator Cycle(){
		currentPoints += 50000;
		if(night){
			night = false;
			cycle++;
		}
		else{
			night = true;
		}
		
		if(cycle == 1){
			snow = true;
		}
		
		if(cycle == 2){
			snow = false;
			cycle = 0;
		}
		
		
		yield return 0;
	}
}
