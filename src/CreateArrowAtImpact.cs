/*
 * Scores an arrow's hits on Score, shows the bonus pop-ups and menu animation, and turns the arrow
 * into a stuck copy when it reaches the ground. A GoldenBullseye ignores canHit and raises the
 * multiplier by 2.
 */
using UnityEngine;

public class CreateArrowAtImpact : MonoBehaviour {
	private Animator mnAnim;
	private AudioSource sound;
	public GameObject arrow;
	private showBonusPoints ui;
	private Score bonusPoints;
	private bool canHit = true;

	// Use this for initialization
	void Start () 
	{
		sound = GetComponent<AudioSource>();
		ui = FindObjectOfType(typeof(showBonusPoints)) as showBonusPoints;
		mnAnim = GameObject.Find ("Menu").GetComponent <Animator> ();
		bonusPoints = GameObject.Find ("Score").GetComponent <Score> ();
	}

	void OnTriggerEnter (Collider hitObject)
	{
		// canHit lets an arrow score only one Target or Bullseye. A Target adds 500 times the
		// multiplier, then lowers the multiplier by 2 if it is above 2: at multiplier 4 it gives
		// 2000 points and leaves 2.
		if (hitObject.tag == "Target" && canHit == true) 
		{
			canHit = false;
			ui.NonBullseyePop ();
			bonusPoints.points += 500 * bonusPoints.bonusMultiplier;
			if(bonusPoints.bonusMultiplier > 2)
			{
				bonusPoints.bonusMultiplier -= 2;
			}
			mnAnim.Play("bns_pnts");
			Destroy(hitObject.gameObject);
		}

		if (hitObject.tag == "Bullseye" && canHit == true) 
		{
			canHit = false;
			if(bonusPoints.bonusMultiplier > 1)
			{
				ui.Streak ();
			}
			else
			{
				ui.BullseyePop ();
			}
			sound.Play();
			// Points use the multiplier before it rises, so at multiplier 1 a bullseye gives 1000
			// points and leaves the multiplier at 2.
			bonusPoints.points += 1000 * bonusPoints.bonusMultiplier;
			Destroy(hitObject.transform.gameObject);
			mnAnim.Play("bns_pnts");
			bonusPoints.bonusMultiplier += 1;
		}
		
		if (hitObject.tag == "GoldenBullseye") 
		{
			canHit = false;
			ui.BullseyePop ();
			sound.Play();
			bonusPoints.points += 1000 * bonusPoints.bonusMultiplier;
			Destroy(hitObject.transform.gameObject);
			mnAnim.Play("bns_pnts");
			bonusPoints.bonusMultiplier += 2;
		}
		
		if (hitObject.tag == "Ground") 
		{
			Instantiate(arrow, new Vector2(transform.position.x + 0.2f, transform.position.y), transform.rotation);
			Destroy (gameObject.transform.parent.gameObject);
		}
	}
}
