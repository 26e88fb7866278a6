/*
 * A persistent GUI back button that appears in any scene other than the one it was created in, and
 * reloads that scene.
 */
using UnityEngine;

public class WP8NativePreviewBackButton : WPNFeaturePreview  {

	private string initalSceneName = "scene";


	public static WP8NativePreviewBackButton Create() {
		return new GameObject("BackButton").AddComponent<WP8NativePreviewBackButton>();
	}
	
	void Awake() {
		DontDestroyOnLoad(gameObject);
		initalSceneName = Application.loadedLevelName;
	}
	
	void OnGUI() {
		float fsize = 120;
		// Places a 120 by 48 button 144 pixels from the right edge and 24 from the top.
		float x = Screen.width - fsize * 1.2f;
		float y = fsize * 0.2f;
		
		if(!Application.loadedLevelName.Equals(initalSceneName)) {
			
			Color c = GUI.color;
			GUI.color = Color.green;
			if(GUI.Button(new Rect(x, y, fsize, fsize * 0.4f), "Back")) {
				Application.LoadLevel(initalSceneName);
			}
			GUI.color = c;
		}
	}
}
