/*
 * Destroys its own object when it enters a trigger tagged Destroy.
 */
using UnityEngine;

public class DestroyEverything : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D coll){
		if(coll.tag == "Destroy"){
			Destroy(gameObject);
		}
	}
}
