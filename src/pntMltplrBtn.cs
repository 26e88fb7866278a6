using UnityEngine;
using UnityEngine.UI;

public class pntMltplrBtn : MonoBehaviour
{
    private Text pntTxt;

	void Start () 
    {
        pntTxt = GetComponent<Text>();
	}
	
    // Le niveau du multiplicateur est régulièrement enregistré dans une classe
    // à laquelle on accède statiquement de n'importe où dans le jeu :
    // SA_Singleton<PersistentData>.instance.<la valeur qu'on veut>

	void Update () 
    {
        // The stored level is shown plus two: level 0 shows "X2", level 3 shows "X5".
        pntTxt.text = "X" + (SA_Singleton<PersistentData>.instance.pntLvl+2).ToString();
	}
}
