/*
 * Shows the price of the next tgtLvl upgrade each frame as level × 3 + 3, so level 2 shows "9
 * Jars".
 */
using UnityEngine;
using UnityEngine.UI;

public class tgtCost : MonoBehaviour {
	
	Text costTxt;
	
	void Start () {
		costTxt = GetComponent<Text>();
	}

	void Update () {
		costTxt.text = ((PersistentData.instance.tgtLvl * 3) + 3).ToString()+ " Jars";
	}
}
