/*
 * Static wrappers that show and hide the native preloader popup.
 */
using UnityEngine;

using WP8PopUps;

public class WP8NativeUtils {

	public static void ShowPreloader() {
		PopUp.ShowPreLoader(100);
	}
	
	public static void HidePreloader() {
		PopUp.HidePreLoader();
	}
}
