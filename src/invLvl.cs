/*
 * Copies the saved invLvl value into this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class invLvl : MonoBehaviour {
	
	Text lvlText;
	
	void Start () {
		lvlText = GetComponent<Text> ();
	}
	

	void Update () {
		lvlText.text = PersistentData.instance.invLvl.ToString();
	}
}
