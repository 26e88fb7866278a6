/*
 * Keeps a one-pixel GUI button drawn every frame across scene loads.
 */
using UnityEngine;

public class GUIWorkaround : MonoBehaviour {

    void Awake()
    {
        DontDestroyOnLoad(this.transform.gameObject);
    }

    void OnGUI()
    {
        GUI.Button(new Rect(0, 0, 1, 1), string.Empty);
    }
}
