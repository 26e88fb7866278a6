using UnityEngine;
using System.Collections;

public class SnowMelt : MonoBehaviour {
	
	// There are seperate scripts for the falling snow and the snow melt effect on the terrain
	
	
	

	Animator anim;

	
	// Use this for initialization
	void Start () {
		anim = GetComponent <Animator>();
		StartCoroutine (SnowMeltAnim());
	}
	
	// all on timers
	IEnumerator SnowMeltAnim(){
		yield return new WaitForSeconds (2.75f);
		anim.Play("SnowMelt");
		yield return new WaitForSeconds(.4f);
		renderer.enabled = false;
		
	}
}
