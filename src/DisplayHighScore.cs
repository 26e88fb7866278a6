/*
 * Shows the stored best score every frame. When HighScore1 marks the run as pure, it shows the
 * separate no-power-up record with an extra line instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayHighScore : MonoBehaviour {
	private float CHS;
	private HighScore1 HSCheck;
	private Text highscore;

	// Use this for initialization
	void Start () {
		HSCheck = GameObject.Find ("HighestScore1").GetComponent <HighScore1> ();
		highscore = gameObject.GetComponent <Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (HSCheck.pureRun == true) 
		{
			CHS = HSCheck.currentPRHS1;
			highscore.text = CHS.ToString () + "\nWith No Power Ups!";
		} 
		else {
			CHS = HSCheck.currentHS1;
			highscore.text = CHS.ToString ();
		}
	}
}
