using UnityEngine;

public class CL3 : MonoBehaviour {

	private float scrollSpeed = 0.075f;
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector3.right * Time.smoothDeltaTime * - scrollSpeed);
	}
}
