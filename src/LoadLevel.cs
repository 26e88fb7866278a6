/*
 * Runs the main menu scene: on start it fades out a black cover and reveals the title and buttons
 * one by one, and each button handler plays a click sound and a pop animation. Play and Tutorial
 * start a coroutine that sends the buttons off, runs the player off screen with alternating
 * footsteps, fades to black and then loads the next scene. The quit, shop and leaderboard handlers
 * show or hide their panels in place. Start must run before any handler, since it fills every
 * Animator and AudioSource field.
 */
using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour {

	AudioSource bowFire;
	AudioSource footSteps1;
	AudioSource footSteps2;
	AudioSource buttonClick;
	Animator playerAnim;
	Animator bsAnim;
	Animator plBtn;
	Animator exBtn;
	Animator tuBtn;
	Animator exCnfm;
	Animator title;
	Animator ldrBrdBtn;
	Animator shpBtn;
	Animator shopMenu;
	Animator closeShop;

	public GameObject blackscreen;
	public GameObject player;
	

	BannerAd banner;
	private bool runSounds = true;



	/// <summary>
	/// Turning the cover on in Awake hides the menu from the first frame; FadeIn switches it off
	/// again after one second.
	/// </summary>
	void Awake(){
		blackscreen.renderer.enabled = true;
	}
	
	void Start () {
		playerAnim = player.GetComponent<Animator>();
		banner = GameObject.Find ("Banner").GetComponent<BannerAd> ();
		banner.HideBanner();
		bsAnim = blackscreen.GetComponent<Animator>();
		plBtn = GameObject.Find ("Play").GetComponent<Animator> ();
		exBtn = GameObject.Find ("Exit").GetComponent<Animator> ();
		tuBtn = GameObject.Find ("Tutorial").GetComponent<Animator> ();
		exCnfm = GameObject.Find ("QuitMenu").GetComponent<Animator> ();
		ldrBrdBtn = GameObject.Find ("Leaderboard").GetComponent<Animator> ();
		title = GameObject.Find ("Title").GetComponent<Animator> ();
		shpBtn = GameObject.Find ("Shop").GetComponent<Animator> ();
		shopMenu = GameObject.Find ("ShopMenu").GetComponent<Animator> ();
		closeShop = GameObject.Find ("CloseShop").GetComponent<Animator> ();
		// The sources are picked by their position in the component list, so at least five
		// AudioSources must sit on this object in this order; index 0 is not taken here.
		AudioSource[] clips = GetComponents<AudioSource>();
		bowFire = clips [4];
		footSteps1 = clips [1];
		footSteps2 = clips [2];
		buttonClick = clips [3];

		StartCoroutine (FadeIn ());

	}

	public void StartGame() {
		buttonClick.Play ();
		StartCoroutine ("LoadNewLevel");
		plBtn.Play ("pl_btn_pop");

	}
	
	public void StartTutorial(){
		buttonClick.Play ();
		StartCoroutine ("LoadTutorial");
		tuBtn.Play ("tu_btn_pop");
	}

	public void QuitMenu(){
		buttonClick.Play ();
		bowFire.Play ();
		exBtn.Play ("ex_btn_pop");
		// The confirmation Animator is enabled just before its entry clip is played; Shop follows
		// the same pattern for the shop menu.
		exCnfm.enabled = true;
		exCnfm.Play ("ex_cnfm_enter");
	
	}
	
	public void CancelQuit(){
		buttonClick.Play ();
		bowFire.Play ();
		exCnfm.Play ("ex_cncl_btn_pop");

	}
	
	public void QuitGame(){
		buttonClick.Play ();
		exCnfm.Play ("ex_quit_btn_pop");
		Application.Quit ();
	}

	public void Leaderboard(){
		buttonClick.Play ();
		ldrBrdBtn.Play("ldr_brd_btn_pop");
		UM_GameServiceManager.instance.ShowLeaderBoardsUI();
	}

	public void Shop(){
		buttonClick.Play ();
		shpBtn.Play("shp_btn_pop");
		shopMenu.enabled = true;
		shopMenu.Play("show_menu");
	}

	public void CloseShop(){
		buttonClick.Play ();
		closeShop.Play("cls_btn_pop");
		shopMenu.Play("hide_menu");
	}
	
	/// <summary>
	/// Alternates the two footstep sounds every 0.3 seconds, so one pair takes 0.6 seconds, until
	/// runSounds turns false or the scene load destroys this object.
	/// </summary>
	IEnumerator RunSounds (){
		while (runSounds) {
						footSteps1.Play ();
						yield return new WaitForSeconds (0.3f);
						footSteps2.Play ();
						yield return new WaitForSeconds (0.3f);
				}
		yield return 0;
	}
	
	/// <summary>
	/// Waits one second, uncovers the screen and shows the title, then enables each button Animator
	/// after a further wait, so the play button appears at 1.5 seconds and the shop button at 2.3
	/// seconds after Start.
	/// </summary>
	IEnumerator FadeIn(){
		yield return new WaitForSeconds (1.0f);
		blackscreen.renderer.enabled = false;
		title.enabled = true;
		yield return new WaitForSeconds (0.5f);
		plBtn.enabled = true;
		yield return new WaitForSeconds (0.2f);
		tuBtn.enabled = true;
		yield return new WaitForSeconds (0.2f);
		exBtn.enabled = true;
		yield return new WaitForSeconds (0.2f);
		ldrBrdBtn.enabled = true;
		yield return new WaitForSeconds (0.2f);
		shpBtn.enabled = true;
		yield return new WaitForSeconds (0.2f);

	}
	
	/// <summary>
	/// The waits add up to 4.6 seconds between the click and Application.LoadLevel, and the buttons
	/// leave in the reverse of the order FadeIn showed them.
	/// </summary>
	IEnumerator LoadNewLevel() {
		playerAnim.Play ("MMThumb");
		yield return new WaitForSeconds (0.5f);
		shpBtn.Play("shp_btn_exit");
		yield return new WaitForSeconds (0.2f);
		ldrBrdBtn.Play ("ldr_brd_btn_exit");
		yield return new WaitForSeconds (0.2f);
		exBtn.Play ("ex_btn_exit");
		yield return new WaitForSeconds (0.2f);
		tuBtn.Play ("tu_btn_exit");
		yield return new WaitForSeconds (0.2f);
		plBtn.Play ("pl_btn_exit");
		yield return new WaitForSeconds (0.3f);
		title.Play ("title_exit");	
		playerAnim.Play ("ExitRight");
		StartCoroutine("RunSounds");
		yield return new WaitForSeconds (2.0f);
		bsAnim.Play ("MMFadeOut");
		// The cover renderer is switched on together with the fade clip, so the screen stays
		// covered during the final one-second wait.
		blackscreen.renderer.enabled = true;
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel ("Level");
	}

	/// <summary>
	/// Same sequence as LoadNewLevel with different waits, 3.6 seconds in total, and the player
	/// leaving to the left instead of the right.
	/// </summary>
	IEnumerator LoadTutorial(){
		playerAnim.Play ("MMThumb");
		yield return new WaitForSeconds (0.3f);
		shpBtn.Play("shp_btn_exit");
		yield return new WaitForSeconds (0.2f);
		ldrBrdBtn.Play ("ldr_brd_btn_exit");
		yield return new WaitForSeconds (0.2f);
		exBtn.Play ("ex_btn_exit");
		yield return new WaitForSeconds (0.2f);
		tuBtn.Play ("tu_btn_exit");
		yield return new WaitForSeconds (0.2f);
		plBtn.Play ("pl_btn_exit");
		yield return new WaitForSeconds (0.5f);
		title.Play ("title_exit");	
		playerAnim.Play ("ExitLeft");
		StartCoroutine("RunSounds");
		yield return new WaitForSeconds (1.0f);
		bsAnim.Play ("MMFadeOut");
		blackscreen.renderer.enabled = true;
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel ("Tutorial");
	}
}
