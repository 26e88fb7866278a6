/*
 * Follows the score's snow flag each frame, fading the haze in or out and switching its renderer
 * to match.
 */
using UnityEngine;

public class SnowHaze : MonoBehaviour {
	
	Animator anim;
	/// <summary>
	/// The last shown state, so each fade plays once per change.
	/// </summary>
	bool haze;
	Score score;
	// Use this for initialization
	void Start () {
		anim = GetComponent <Animator>();
		haze = false;
		renderer.enabled = false;
		score = GameObject.Find ("Score").GetComponent <Score>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if(score.snow && !haze){
			anim.Play ("HazeIn");
			renderer.enabled = true;
			haze = true;
		}
		
		
		if(!score.snow && haze){
			anim.Play ("HazeOut");
			renderer.enabled = false;
			haze = false;
		}
		
	}
}
