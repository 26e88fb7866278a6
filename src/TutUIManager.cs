using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TutUIManager : MonoBehaviour {
	
	//This script manages the Ui for the textual timings and the UI buttons and animations in the tutorial stage
	//This script was taken from the main menu and adapted but functions in much the same way
	
	TutorialArcherController player;				// ref to tut controller
	GameObject blackscreen;							// ref to black screen
	Animator blckScrnAnim;							// trans to see game on scene start
	public Animator tutAnim;						// manages text on the UI
	Animator plyrAnim;								// for running animation
	Animator skpBtnAnim;							// Animations for fade in and out
	Text text1;										// bottom text													
	Text text2;										// middle text
	Text text3;										// pre text, "mission text" intensionally stolen for shiney screen
	Text text4;										// mid text
	
	// Use this for initialization
	void Start () {
		
		player = GameObject.Find ("Player").GetComponent <TutorialArcherController>();
		blackscreen = GameObject.Find ("Blackscreen");
		blckScrnAnim = blackscreen.GetComponent <Animator>();
		tutAnim = GameObject.Find ("TutLvl").GetComponent <Animator>();						// find text and reference it
		plyrAnim = GameObject.Find ("Player").GetComponent <Animator>();
		skpBtnAnim = GameObject.Find ("Skip").GetComponent <Animator>();
		text1 = GameObject.Find ("Text1").GetComponent <Text>();
		text2 = GameObject.Find ("Text2").GetComponent <Text>();
		text3 = GameObject.Find ("Text3").GetComponent <Text>();
		text4 = GameObject.Find ("Text4").GetComponent <Text>();

		tutAnim.enabled = false;
		StartCoroutine (BeginGame());										// begin tutorial sequence
		
	}
	
	public void SkipTut(){
		Time.timeScale = 1;
		skpBtnAnim.Play ("skp_btn_pop");
		Application.LoadLevel("MainMenu");						// if pressed in return to the main menu scene
	}
	
	IEnumerator BeginGame(){
		
		yield return new WaitForSeconds (1);					// wait for new scene to load
		blackscreen.renderer.enabled = false;
		skpBtnAnim.Play ("skp_btn_enter");						// fade in Skip button
		text3.text = "Welcome to the\nArcher Dash tutorial!";
		text1.text = "Welcome to the\nArcher Dash tutorial!";
		tutAnim.enabled = true;									// enable text animator
		
		tutAnim.Play ("tut");										// show text
		player.running = true;										// start running
		player.StartCoroutine("RunningSound");

		yield return new WaitForSeconds (3.4f);
		
		text3.text = "Swipe Up\nto jump!";
		text1.text = "Swipe Up\nto jump!";
		tutAnim.Play ("tut_swp_up");
		player.canjump = true;										// allow jumping
		
		Time.timeScale = 0;											// stop game
		
		yield return new WaitForSeconds (.1f);
		tutAnim.Play ("nothing");									// show nothing
		yield return new WaitForSeconds (.9f);
		
		text3.text = "Swipe Down\nto slide!";
		text1.text = "Swipe Down\nto slide!";
		tutAnim.Play ("tut_swp_dwn");
		player.canslide = true;										// allow sliding
		
		Time.timeScale = 0;											// stop game
		
		yield return new WaitForSeconds (.1f);
		tutAnim.Play ("nothing");									// show nothing
		yield return new WaitForSeconds (1.95f);
		
		text3.text = "Swipe back or\ntap the screen\nto shoot an arrow!";
		text1.text = "Swipe back or\ntap the screen\nto shoot an arrow!";
		text4.text = "1000";
		text2.text = "1000";
		tutAnim.Play ("tut_fire");
		player.canfire = true;																		// allow firing
		Time.timeScale = 0;																		// stop game
		
		yield return new WaitForSeconds (.1f);
		tutAnim.Play ("nothing");									// show nothing
		text3.text = "When things get tight\nswipe up to jump...";
		text1.text = "When things get tight\nswipe up to jump...";
		yield return new WaitForSeconds (1.9f);
		
		tutAnim.Play ("tut_swp_up");
		player.canjump = true;										// allow jumping
		
		Time.timeScale = 0;											// stop game
		
		yield return new WaitForSeconds (.1f);
		tutAnim.Play ("nothing");									// show nothing
		text3.text = "...Then down to slam\nback to the ground!";
		text1.text = "...Then down to slam\nback to the ground!";
		yield return new WaitForSeconds (.2f);
		
		tutAnim.Play ("tut_swp_dwn");
		player.canSlam = true;										// allow slamming
		
		Time.timeScale = 0;											// stop game
		
		yield return new WaitForSeconds (.1f);
		tutAnim.Play ("nothing");									// show nothing
		
		yield return new WaitForSeconds (.9f);
		text3.text = "Hit the bullseyes\nto go on a streak!";
		text1.text = "Hit the bullseyes\nto go on a streak!";
		text4.text = "The higher your streak,\nthe more points you get!";
		text2.text = "The higher your streak,\nthe more points you get!";
		tutAnim.Play ("tut_tips");
		
		yield return new WaitForSeconds (5);				// for tips text to play
		tutAnim.Play ("nothing");							// show nothing
		
		yield return new WaitForSeconds (.1f);
		text3.text = "Collect Jars of Power Dust\nto use incredible power ups!";	// change text
		text1.text = "Collect Jars of Power Dust\nto use incredible power ups!";
		yield return new WaitForSeconds(.2f);
		tutAnim.Play("pwr_jar");																	// show text
		yield return new WaitForSeconds(3f);
		tutAnim.Play ("nothing");
		yield return new WaitForSeconds (.2f);
		text3.text = "Tap to pass through obstacles\nfor 3 Jars of Power Dust!";	// change text
		text1.text = "Tap to pass through obstacles\nfor 3 Jars of Power Dust!";
		yield return new WaitForSeconds(.2f);
		tutAnim.Play("obs_pwr");																	// show text
		yield return new WaitForSeconds(3f);
		tutAnim.Play ("nothing");
		yield return new WaitForSeconds (.2f);
		text3.text = "Tap to activate the super targets\n for 3 Jars of Power Dust!";	// change text
		text1.text = "Tap to activate the super targets\n for 3 Jars of Power Dust!";
		yield return new WaitForSeconds(.2f);
		tutAnim.Play("tgt_pwr");																		// show text
		yield return new WaitForSeconds(3f);
		tutAnim.Play ("nothing");
		yield return new WaitForSeconds (.2f);
		text4.text = "Tap to increase your points per second\nfor 3 Jars of Power Dust!";	// change text
		text2.text = "Tap to increase your points per second\nfor 3 Jars of Power Dust!";
		text3.text = "X" + ((SA_Singleton <PersistentData>.instance).pntLvl+2).ToString();
		text1.text = "X" + ((SA_Singleton <PersistentData>.instance).pntLvl+2).ToString();
		yield return new WaitForSeconds(.2f);
		tutAnim.Play("pps_pwr");																		// show text
		yield return new WaitForSeconds(3f);
		tutAnim.Play ("nothing");
		yield return new WaitForSeconds (.2f);
		player.running = false;
		
		text3.text = "Good Luck!";
		text1.text = "Good Luck!";
		tutAnim.Play("gd_luck");
		player.rigidbody2D.velocity = new Vector2(3.5f,0);
		plyrAnim.Play ("ThumbsUp");
		
		yield return new WaitForSeconds(.63f);
		
		player.StopCoroutine("RunningSound");
		
		player.rigidbody2D.velocity = new Vector2(1.5f,0);
		
		player.slideSound.Play();
		
		yield return new WaitForSeconds(.4545f);
		player.rigidbody2D.velocity = new Vector2(0,0);
		
		yield return new WaitForSeconds(2.9088f);
		
		skpBtnAnim.Play ("skp_btn_exit");
		player.StartCoroutine ("FadeAudio");
		
		blckScrnAnim.Play ("FadeOut");
		blackscreen.renderer.enabled = true;
		
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel("MainMenu");						// return to main menu
	}
}
