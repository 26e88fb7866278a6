/*
 * Starts the ad and in-app purchase services and loads the saved data, then waits three seconds in
 * total before loading the main menu scene.
 */
using UnityEngine;
using System.Collections;

public class SplashThenMainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GoogleMobileAd.Init ();
		UM_InAppPurchaseManager.instance.Init ();
		PersistentData.instance.LoadGameData ();
		StartCoroutine ("LoadMainMenu");
	}

	IEnumerator LoadMainMenu(){
		yield return new WaitForSeconds(2.0f);
		yield return new WaitForSeconds(1.0f);
		Application.LoadLevel ("MainMenu");
	}
}
