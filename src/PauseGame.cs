using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PauseGame : MonoBehaviour {
	//Attach to UIManager, unpauses game, pauses game and shows menu, this script is attached to manager as well as all the buttons on the menu
	
	AudioSource click;							// The button click sound
	Animator mnAnim;							// the menu animator
	Animator plyrAnim;							// the menu player model animator
	Animator psBtnAnim;							// the UI pause button animator
	Animator noHitAnim;
	Animator x5Anim;
	Animator bullsOnlyAnim;
	public Sprite pause;						// the pause sprite on the UI pause button
	public Sprite resume;						// the resume sprite on the UI pause button
	public bool paused;							// whether the game is paused or not
	bool popped;								// if the menu is on screen or not
	ArcherController player;					// player character script
	Score score;								// The score script
	public int pJarCount;						// The pJarCount counter used for power ups
	public GameObject psMenuPlayer;				// The menu player model
	public GameObject textBubble;				// the bubble that shows endgame text
	bool x5hid;
	bool nohithid;
	bool bullsonlyhid;
	bool x5on;
	bool nohiton;
	bool bullsonlyon;
	Texture2D highScoreImage;					// Highscore image to be saved to the phone gallery before posting to twitter or facebook, so that it can be accessed by the api
	Image pauseBtnImg;							// The image conponent for the pause button UI
	Text endGameText;							// the endgame text within the text bubble on screen
	bool showAds;								// whether to show ads or not
	BannerAd banner;							// The banner for the bottom of the canvas for ads
	HighScore1 deathCount;						// the deathcount script, able to show an interstitial ad every so often
	EndGameText txtBub;							// A refrence to the end game text script which is used for the only obtaining of a paused text cycle
	CreateEnemy enemy;							// The spawn `enemy script to call and change the type of bullseyes spawned
	
	
	void Start () {
		
		showAds = (SA_Singleton<PersistentData>.instance).showAds;
		
		if(!showAds){
			banner = GameObject.Find("Banner").GetComponent<BannerAd> ();
		}
		
		pJarCount = (SA_Singleton<PersistentData>.instance).pJarCount;
		player = GameObject.Find ("Player").GetComponent<ArcherController> ();
		enemy = GameObject.Find("Obstacle").GetComponent<CreateEnemy>();							// refrence the enemy scripts for effects
		score = GameObject.Find ("Score").GetComponent<Score> ();
		mnAnim = GameObject.Find ("Menu").GetComponent<Animator> ();
		plyrAnim = GameObject.Find ("mnPlayer").GetComponent<Animator>  ();
		psBtnAnim = GameObject.Find ("Pause").GetComponent<Animator> ();
		bullsOnlyAnim = GameObject.Find ("BullsOnly").GetComponent<Animator> ();
		noHitAnim = GameObject.Find ("NoHit").GetComponent<Animator> ();
		x5Anim = GameObject.Find ("X5").GetComponent<Animator> ();
		pauseBtnImg = GameObject.Find ("Pause").GetComponent <Image> ();
		deathCount = GameObject.Find ("HighestScore1").GetComponent <HighScore1> ();
		txtBub = GameObject.Find ("TxtBubTxt").GetComponent <EndGameText> ();
		click = GetComponent <AudioSource> ();
		
		if(!showAds){
			banner.ShowBanner();
		}
		
		deathCount.pureRun = true;
		
		StartCoroutine ("StartGame");														// fade in pause button
		

	
	}
	
	public void GameToPause(){
		
		click.Play();
		
		if(!paused){																//if pressing button to pause
			psBtnAnim.Play ("ps_btn_pop");											//bullseye pops when pressed
			mnAnim.enabled = true;																// enable animator
			pauseBtnImg.sprite = resume;											// change button image, button becomes a play symbol
			StopCoroutine ("MenuExit");
			StartCoroutine ("MenuEnter");
		} 
		else{																		//if unpausing
			psBtnAnim.Play ("ps_btn_pop");											//bullseye pops when pressed
			pauseBtnImg.sprite = pause;
			StopCoroutine ("MenuEnter");
			StartCoroutine ("MenuExit");
			
		}
	}
	
	public void MainMenu(){															// return to main menu functionality
		
		if(!showAds){
			GoogleMobileAd.StartInterstitialAd();
		}
		
		Time.timeScale = 1;															// reset time and start playing from
		click.Play ();
		mnAnim.Play ("mn_btn_pop");
		Application.LoadLevel ("MainMenu");
	}
	
	public void Retry(){															// restart level
		
		Time.timeScale = 1;															// reset time and start playing from
		click.Play ();
		mnAnim.Play ("rtry_btn_pop");
		Application.LoadLevel ("Level");
	}
	
	public void Facebook(){															// Share to facebook, the camera takes a screen shot
		
		SA_Singleton <UM_Camera>.instance.SaveScreenshotToGallery();
		SA_Singleton <UM_Camera>.instance.OnImagePicked -= OnImageFB;
		SA_Singleton <UM_Camera>.instance.OnImagePicked -= OnImageTW;
		SA_Singleton <UM_Camera>.instance.OnImagePicked += OnImageFB;
		SA_Singleton <UM_Camera>.instance.GetImageFromGallery();
	}
	
	public void Twitter(){															// share to twitter, the camera takes a screen shot
		
		SA_Singleton <UM_Camera>.instance.SaveScreenshotToGallery();
		SA_Singleton <UM_Camera>.instance.OnImagePicked -= OnImageFB;
		SA_Singleton <UM_Camera>.instance.OnImagePicked -= OnImageTW;
		SA_Singleton <UM_Camera>.instance.OnImagePicked += OnImageTW;
		SA_Singleton <UM_Camera>.instance.GetImageFromGallery();
	}
	
	void OnImageFB( UM_ImagePickResult result) {									// The facebook current routine for making a post
		
		if(result.IsSucceeded) {
			highScoreImage = result.image;
			UM_ShareUtility.FacebookShare("Bet you can't beat my highscore in Archer Dash!", highScoreImage);
		}
		
		SA_Singleton <UM_Camera>.instance.OnImagePicked -= OnImageFB;
		
	}
	
	void OnImageTW( UM_ImagePickResult result) {									// The twitter current routine for making a post
		
		if(result.IsSucceeded) {
			highScoreImage = result.image;
			UM_ShareUtility.TwitterShare("Bet you can't beat my highscore in Archer Dash! #ArcherDash", highScoreImage);
		}
		
		SA_Singleton <UM_Camera>.instance.OnImagePicked -= OnImageTW;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(player.dead && !popped){													// if death then play the death menu mechanics
			
			StartCoroutine("OnDeathMenu");
			popped = true;
			
		}
		
		if(pJarCount < 3 && player.running){
			
			if(!x5hid){
				x5hid = true;
				x5Anim.Play ("x5_btn_exit");											// fade out all power up buttons so that they are clear
			}
			
			if(!bullsonlyhid){
				bullsOnlyAnim.Play ("tgt_bns_btn_exit");
				bullsonlyhid = true;
			}
			
			if(!nohithid){
				noHitAnim.Play ("no_hit_btn_exit");
				nohithid = true;
			}
			
		}
		
		if(pJarCount >= 3){
			
			if(x5hid && !x5on){														// if enough pjars have been collected and the power up button is showing but not in use then show it
				x5Anim.Play ("pnt_mlt_btn_enter");
				x5hid = false;
			}
			
			if(bullsonlyhid && !bullsonlyon){									
				bullsOnlyAnim.Play ("tgt_bns_btn");
				bullsonlyhid = false;
			}
			
			if(nohithid && !nohiton){
				noHitAnim.Play ("no_hit_btn_enter");
				nohithid = false;
			}
		}
		
		
		
	}
	
	public void BullseyeOnly(){														// called on tap of bullseye only
		
		if(pJarCount >= 3){
			deathCount.pureRun = false;								// makessure the deathcount does not increment as the player has cheated
			bullsonlyon= true;														// enable effects
			bullsonlyhid = true;
			StartCoroutine("BullsOnlyTimer");
		}
		
	}
	
	public void ScoreMult(){														// called on tap to enable points multiplier
		
		if(pJarCount >= 3){
			deathCount.pureRun = false;
			x5on = true;
			x5hid = true;
			StartCoroutine("PointsMultTimer");
		}
		
	}
	
	public void NoHit(){															// called on invulenerability tap
		
		if(pJarCount >= 3){
			deathCount.pureRun = false;
			nohiton = true;
			nohithid = true;
			StartCoroutine("NoHitTimer");
		}
		
	}
	
	IEnumerator StartGame(){														// Startgame sequence
		
		yield return new WaitForSeconds(.1f); //to wait for player to enter scene
		psBtnAnim.enabled = true;													// fade in pause button
		mnAnim.enabled = true;
		x5Anim.enabled = true;
		noHitAnim.enabled = true;
		bullsOnlyAnim.enabled = true;
		deathCount.addCount = true;
		
		
	}
	
	//COROUTINES FOR ANIMATIONS & AUDIO//
	
	
	
	//Entering and exiting the pause menu are seperate so that they can play independantly and not at the same time since this would be impossible
	//the pause menu exit and enter routines are abit more complex than death menu routines as time has been stopped. This means they cannot use standard waitforseconds, becuase these are based on scaled time
	//a wait for real time script was created to enable this functionality
	// with the pause menu enter and exit routines the To-From transitions are out of sync so that the shiny explosive images dont show through
	
	IEnumerator MenuEnter (){	
		
		paused = true;
		txtBub.GetPauseText();														// Get a random pause text from the endgame text script
		Time.timeScale = 0;															// stop time
		mnAnim.Play ("mn_enter");													
		yield return StartCoroutine(CoroutineUtilities.WaitForRealTime(.2f));
		plyrAnim.enabled = true;													
		plyrAnim.Play ("plyr_enter");
		yield return StartCoroutine(CoroutineUtilities.WaitForRealTime(.3f));
		mnAnim.Play ("txt_bub_enter");
	}
	
	IEnumerator MenuExit(){
		
		mnAnim.Play ("txt_bub_exit");
		yield return StartCoroutine(CoroutineUtilities.WaitForRealTime(.3f));
		plyrAnim.Play ("plyr_exit");
		yield return StartCoroutine(CoroutineUtilities.WaitForRealTime(.4f));
		mnAnim.Play ("mn_exit");
		Time.timeScale = 1;														// start time again
		paused = false;


	}

	IEnumerator OnDeathMenu(){
		
		SA_Singleton<PersistentData>.instance.pJarCount = pJarCount;			// save the progress so far to the power up manager
		SA_Singleton<PersistentData>.instance.SaveGameData();
		deathCount.UpdateScore();
		if(deathCount.deathCount == 5){
			if(!showAds){
				banner.LoadInterstitial();
			}
			deathCount.deathCount = 1;	
		}
		
		
		//The sequence for the deathscreen popping up
		
		mnAnim.enabled = true;															// fade out buttons, enrety of menu then fades in player then pops in text bubble
		psBtnAnim.Play ("ps_btn_exit");
		x5Anim.Play ("x5_btn_exit");
		noHitAnim.Play ("no_hit_btn_exit");
		bullsOnlyAnim.Play ("tgt_bns_btn_exit");
		yield return new WaitForSeconds(.2f);
		mnAnim.Play ("mn_enter");
		yield return new WaitForSeconds(1);
		plyrAnim.enabled = true;
		plyrAnim.Play ("plyr_enter");
		yield return new WaitForSeconds(1);
		mnAnim.Play ("txt_bub_enter");
		yield return new WaitForSeconds(.1f);
	
		//This corrects to the thumbs down appearing behind the menu
		if(score.points < 500000 && player.dead){
			plyrAnim.Play ("plyr_t_down");
			mnAnim.Play ("txt_bub_enter");
		}
		
		// displays thumbs up if the score limit has been reached 
		if(score.points >= 500000 && player.dead){
			plyrAnim.Play ("plyr_t_up");
			mnAnim.Play ("txt_bub_enter");
		}
		
		yield return new WaitForSeconds(1);
		
	}
	

	IEnumerator BullsOnlyTimer(){	
		
		click.Play ();						// start user ineraction sound
		bullsOnlyAnim.Play ("tgt_bns_btn_exit");												// change the image on the power up button
		enemy.bullsOnly = true;																	// enable
		pJarCount-=3;															// the power up menu selections can only be used once per run
		
		yield return new WaitForSeconds ( 10 + 2.5f * (SA_Singleton <PersistentData>.instance).tgtLvl);			// level modifiers increment the time over 15 levels
		
		enemy.bullsOnly = false;
		bullsonlyon = false;													// disable
		
	}
	
	IEnumerator PointsMultTimer(){				// for text explanation follow the same as described above
		
		click.Play ();
		x5Anim.Play ("x5_btn_exit");
		score.pointsMult = true;
		pJarCount-=3;
		
		yield return new WaitForSeconds (30);
		
		score.pointsMult = false;
		x5on = false;
	}
	
	IEnumerator NoHitTimer(){					// for text explanation follow the same as above
		click.Play ();
		noHitAnim.Play ("no_hit_btn_exit");
		player.noHit = true;
		pJarCount = pJarCount - 3;
		
		player.archerSprite.color = new Color(255f,255f,255f,.5f);
		yield return new WaitForSeconds (10 + 2.5f * (SA_Singleton <PersistentData>.instance).invLvl);					// level modifiers increment the time over 15 levels
		player.archerSprite.color = new Color(255f,255f,255f,255f);
		yield return new WaitForSeconds(.1f);

		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,.5f);
		yield return new WaitForSeconds(.1f);
		
		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,255f);
		yield return new WaitForSeconds(.1f);
		
		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,.5f);
		yield return new WaitForSeconds(.1f);
		
		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,255f);
		yield return new WaitForSeconds(.1f);
		
		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,.5f);
		yield return new WaitForSeconds(.1f);
		
		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,255f);
		yield return new WaitForSeconds(.1f);

		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,.5f);
		yield return new WaitForSeconds(.1f);
		
		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,255f);
		yield return new WaitForSeconds(.1f);
		
		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,.5f);
		yield return new WaitForSeconds(.1f);
		
		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,255f);
		yield return new WaitForSeconds(.1f);

		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,.5f);
		yield return new WaitForSeconds(.1f);
		
		yield return new WaitForSeconds(.2f);
		player.archerSprite.color = new Color(255f,255f,255f,255f);
		player.noHit = false;
		nohiton = false;
		
	}
	
	
	
	public static class CoroutineUtilities
	{
		public static IEnumerator WaitForRealTime(float delay)
		{
			while(true)
			{
				float pauseEndTime = Time.realtimeSinceStartup + delay;
				while(Time.realtimeSinceStartup < pauseEndTime)
				{
					yield return 0;
				}
				break;
			}
		} 
	}

}
