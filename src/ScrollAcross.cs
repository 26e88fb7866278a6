/*
 * Moves this object left at scrollSpeed units per second, only while the player is running.
 */
using UnityEngine;

public class ScrollAcross : MonoBehaviour {
	public float scrollSpeed = 3f;

	ArcherController player;

	void Start() {
		player = GameObject.Find ("Player").GetComponent <ArcherController>();
	}

	void Update () {
		if(player.running)
			transform.Translate (Vector3.right * Time.deltaTime * -scrollSpeed);
	}
}
