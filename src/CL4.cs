using UnityEngine;

public class CL4 : MonoBehaviour {

	private float scrollSpeed = 0.02f;
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.right * Time.smoothDeltaTime * - scrollSpeed);
	}
}
