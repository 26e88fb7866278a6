using UnityEngine;

public class CL1 : MonoBehaviour {

	private float scrollSpeed = 0.25f;
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector3.right * Time.smoothDeltaTime * - scrollSpeed);
	}
}
