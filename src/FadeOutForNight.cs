/*
 * Follows Score.night. When night ends, it plays FadeInBack and disables the animator after one
 * second to hold the pose. When night begins, it re-enables the animator with FadeAwayBack. fading
 * makes each animation play once per change.
 */
using UnityEngine;
using System.Collections;

public class FadeOutForNight : MonoBehaviour {
	
	private Animator anim;
	private Score score;
	private bool scrNight = false;
	private bool fading = false;

	// Use this for initialization
	void Start () {
		score = GameObject.Find ("Score").GetComponent <Score> ();
		anim = GetComponent <Animator> ();
		anim.enabled = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		scrNight = score.night;
		if (scrNight == true && fading == true) 
		{
			anim.Play("FadeAwayBack");
			anim.enabled = true;
			fading = false;
		}
		if (scrNight == false && fading == false) 
		{
			fading = true;
			StartCoroutine("FadeOut");
		}
	}
	
	IEnumerator FadeOut()
	{
		anim.Play ("FadeInBack");
		yield return new WaitForSeconds (1);
		anim.enabled = false;
	}
}
