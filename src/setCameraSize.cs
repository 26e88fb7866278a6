/*
 * Sets the orthographic size from the screen aspect so the visible half-width stays 3.91 units; a
 * 1080 by 1920 screen gives 3.91 / 1080 * 1920 ≈ 6.95.
 */
using UnityEngine;

public class setCameraSize : MonoBehaviour
{
	void Start () 
    {
        camera.orthographicSize = (3.91f / Screen.width) * Screen.height;
	}
}
