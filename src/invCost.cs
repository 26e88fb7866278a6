/*
 * Shows the price of the next invLvl upgrade each frame as level × 3 + 3, so level 2 shows "9
 * Jars".
 */
using UnityEngine;
using UnityEngine.UI;

public class invCost : MonoBehaviour {
	
	Text costTxt;
	

	void Start () {
		costTxt = GetComponent<Text>();
	}
	

	void Update () {
		costTxt.text = ((PersistentData.instance.invLvl * 3) + 3).ToString()+ " Jars";
	}
}
