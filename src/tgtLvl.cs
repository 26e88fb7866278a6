/*
 * Copies the saved tgtLvl value into this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class tgtLvl : MonoBehaviour {
	
	Text lvlText;
	
	void Start () {
		lvlText = GetComponent<Text> ();
	}

	void Update () {
		lvlText.text = PersistentData.instance.tgtLvl.ToString();
	}
}
