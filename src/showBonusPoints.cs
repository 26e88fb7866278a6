/*
 * Writes a bonus amount into this object's Text when one of its public methods is called. The
 * amount is 1000 or 500 times the Score component's bonusMultiplier, and the streak variant adds a
 * second line. For example, a multiplier of 3 gives 3000 for a bullseye and 1500 otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class showBonusPoints : MonoBehaviour
{
    private Score bonusMtp;
    private float points;
    private Text bnsPnts; 

	void Start () 
    {
        bonusMtp = GameObject.Find("Score").GetComponent<Score>();
        bnsPnts = gameObject.GetComponent<Text>();
        

	}
    public void BullseyePop()
    {
        points = 1000*bonusMtp.bonusMultiplier;
        bnsPnts.text = points.ToString(); 
    }
    public void NonBullseyePop()
    {
        points = 500*bonusMtp.bonusMultiplier;
        bnsPnts.text = points.ToString(); 
    }
    public void Streak()
    {
        points = 1000*bonusMtp.bonusMultiplier;
        bnsPnts.text = points.ToString() + "\nStreak!"; 
    }
}
