/*
 * Keeps one loading overlay alive across scene loads and exposes it through the static instance,
 * which the most recently awoken copy sets. Each frame Update mirrors isLoading onto the black
 * screen, arrow and text: true plays and shows them, false plays their hide clips, hides the
 * screen and disables both Animators.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {

	Animator arrowMove;
	Animator text;
	public GameObject blckScreen;
	public GameObject arrow;
	public GameObject loadingText;

	public static LoadingScreen instance { get; private set; }
	
	public bool isLoading;
	
	
	void Awake () {
		DontDestroyOnLoad (transform.gameObject);
		instance = this;		 
	}
	
	void Start () {
		isLoading = false;
		blckScreen.renderer.enabled = false;
		arrowMove = arrow.GetComponent<Animator> ();
		text = loadingText.GetComponent<Animator> ();
		arrowMove.enabled = false;
		text.enabled = false;
		

	}
	
	void Update () {
		if (isLoading == true) {
			arrowMove.Play ("ar_load_travel");
			text.Play ("LoadingPulse");
			blckScreen.renderer.enabled = true;
			text.enabled = true;
			arrowMove.enabled = true;
		
		} else {
			arrowMove.Play ("ar_load_hide");
			text.Play ("txt_load_hide");
			blckScreen.renderer.enabled = false;
			text.enabled = false;
			arrowMove.enabled = false;
		}
	}
	

}
