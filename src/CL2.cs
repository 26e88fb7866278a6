using UnityEngine;

public class CL2 : MonoBehaviour {

	private float scrollSpeed = 0.15f;
	// Update is called once per frame
	void Update () 
	{
		transform.Translate(Vector3.right * Time.smoothDeltaTime * - scrollSpeed);
	}
}
