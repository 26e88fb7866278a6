/*
 * Shows the persistent power jar count, prefixed with X, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PJarCountMM : MonoBehaviour {

    Text pJarCount;

	void Start () {
        pJarCount = GetComponent<Text>();
	}
	
	void Update () {
        pJarCount.text = "X" + SA_Singleton<PersistentData>.instance.pJarCount.ToString();
	}
}
