/*
 * Shows the streak every frame as the score's bonus multiplier minus one, so a multiplier of 3
 * reads "Streak 2" and 1 reads "Streak 0".
 */
using UnityEngine;
using UnityEngine.UI;

public class BonusMultiplier : MonoBehaviour {
	private Score score;
	private int bnsx;
	private string bnsxstring;
	private Text bonusx;

	void Start () {
		score = GameObject.Find ("Score").GetComponent <Score> ();
		bonusx = GetComponent <Text> ();
	}

	// Update is called once per frame
	void Update () {
		bnsx = score.bonusMultiplier - 1;
		bnsxstring = bnsx.ToString ();
		bonusx.text = "Streak " + bnsxstring;
	}
}
