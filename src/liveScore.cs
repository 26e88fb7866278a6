/*
 * Every frame writes the Score object's points into this object's Text; both components are looked
 * up once in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class liveScore : MonoBehaviour
{
    private Score score;
    private Text liveScr;
    

	void Start () 
    {
        score = GameObject.Find("Score").GetComponent<Score>();
        liveScr = gameObject.GetComponent<Text>();
    }
	
	void Update () 
    {
        liveScr.text = score.points.ToString(); 
    }
}
