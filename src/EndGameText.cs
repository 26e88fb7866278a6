/*
 * Fills a Text with a random line. The first time the player is seen dead, it picks from the fail
 * or victory list by final score. GetPauseText shows a pause line at once. saying limits the death
 * message to one pick per scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EndGameText : MonoBehaviour {
	private Score score;
	private ArcherController player;
	public string phrase;
	private bool saying;
	private Text quote;
	private PauseGame paused;
	private string[] failTexts = new string[] 
	{"My Grandmother scored higher than you, and she has arthritis."
	,"My toddler was chewing on the screen and scored higher than you."
	,"What has two hands, two eyes, and can't play Archer Dash?"
	,"It's ok, it probably just didn't read your swipe."
	,"It's Archer DASH, not Archer SMASH."
	,"Maybe you should try the tutorial again."
	,"Lets hope your name doesn't get drawn in the reaping."
	,"Did you fall asleep?"
	,"Gaming skills for $0.99, in app purchase."
	,"One more time, the object of the game is to AVOID the spikes."
	,"Congrats, you did it. You succeeded at failing."
	,"Don't throw your phone just because you suck."
	,"You may want to pass the phone off to the next person."
	,"Are we going to fast for you?"
	};
	private string[] victoryTexts = new string[] 
	{"Next stop, Nottingham."
	,"Nice score, betcha can't beat it."
	,"Wow, you finally reached my score the first time I played."
	,"It's a good score, but you can do even better than that."
	};
	private string[] pausedTexts = new string[]
	{"Need a break already? Weak."
	,"Thumbs cramping up? Try some finger stretches."
	,"Go take a waterbreak, I can see you sweating."
	};
	

	// Use this for initialization
	void Start () {
		score = GameObject.Find ("Score").GetComponent <Score> ();
		player = GameObject.Find ("Player").GetComponent <ArcherController> ();
		quote = gameObject.GetComponent <Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (player.dead == true && saying == false) 
		{
			StartCoroutine ("SelectText");
			saying = true;
		}
	}
	/// <summary>
	/// Public hook for pausing. Unlike the death message, it can run any number of times, picking a
	/// new line each time.
	/// </summary>
	public void GetPauseText()
	{
		StartCoroutine ("PausedText");
	}
	IEnumerator SelectText()
	{
		// Below 150000 points draws a fail line, and 150000 or more draws a victory line.
		// Random.Range with ints excludes its upper bound, so every index stays in range.
		if (score.points < 150000) 
		{
			phrase =  failTexts [Random.Range (0, failTexts.Length)];
		}
		if (score.points >= 150000) 
		{
			phrase =  victoryTexts [Random.Range (0, victoryTexts.Length)];
		}
		yield return new WaitForSeconds(0.1f);
		quote.text = phrase;
	}
	IEnumerator PausedText()
	{
		phrase =  pausedTexts [Random.Range (0, pausedTexts.Length)];
		quote.text = phrase;
		yield return phrase;
	}
}
