/*
 * Handles tutorial arrow impacts. Targets are simply removed. A bullseye also plays the tutorial's
 * BonusPoints animation and a sound. Hitting the ground leaves a stuck arrow 0.2 units ahead and
 * destroys the flying arrow's parent object.
 */
using UnityEngine;

public class CreateArrowAtImpactTutorial : MonoBehaviour 
{
	private AudioSource sound;
	public GameObject arrow;
	private Animator tutMan;

	private Score bonusPoints;
	
	void Start () 
	{
		sound = GetComponent<AudioSource>();
		tutMan = GameObject.Find ("TutLvl").GetComponent <Animator> ();
	}
	
	void OnTriggerEnter (Collider hitObject)
	{
		if (hitObject.tag == "Target") 
		{
			Destroy(hitObject.gameObject);

		}
		
		if (hitObject.tag == "Bullseye") 
		{
			Destroy(hitObject.transform.gameObject);
			tutMan.Play("BonusPoints");
			sound.Play();
		}
		if (hitObject.tag == "Ground") 
		{
			Instantiate(arrow, new Vector2(transform.position.x + 0.2f, transform.position.y), transform.rotation);
			Destroy (gameObject.transform.parent.gameObject);
		}
	}
}
