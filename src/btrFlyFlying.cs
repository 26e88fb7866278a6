/*
 * Drifts an object up and down between heights 0.05 and 3.0: at either bound the vertical speed is
 * set to 0.3 pointing back inward, and inside the band a coroutine picks a random vertical speed
 * between -0.3 and 0.3. Once the player's dead flag is set, horizontal speed is forced to 0.5.
 */
using UnityEngine;
using System.Collections;

public class btrFlyFlying : MonoBehaviour {
	
	ArcherController player;
	bool chngDirection = true;

	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player").GetComponent<ArcherController>();
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.y < 3.0f){
			// chngDirection stays false while ChangeDirection waits its random 2 to 5 seconds, so
			// only one such coroutine runs at a time.
			if(transform.position.y > 0.05f && chngDirection){
				chngDirection = false;
				StartCoroutine("ChangeDirection");
			}
		}

		if (transform.position.y <= 0.05f) {
			rigidbody2D.velocity = new Vector2 (rigidbody2D.velocity.x, 0.3f);
		}

		if (transform.position.y >= 3.0f) {
			rigidbody2D.velocity = new Vector2 (rigidbody2D.velocity.x, -0.3f);
		}
	

		if(player.dead == true){
			rigidbody2D.velocity = new Vector2 (0.5f, rigidbody2D.velocity.y);
		}
	}

	IEnumerator ChangeDirection(){
		rigidbody2D.velocity = new Vector2 (rigidbody2D.velocity.x, Random.Range(-0.3f, 0.3f));
		yield return new WaitForSeconds (Random.Range (2.0f, 5.0f));
		chngDirection = true;
	}
}
