/*
 * Copies the saved pntLvl value into this object's Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class pntLvl : MonoBehaviour {
	
	Text lvlText;
	
	void Start () {
		lvlText = GetComponent<Text> ();
	}
	

	void Update () {
		lvlText.text = PersistentData.instance.pntLvl.ToString();
	}
}
