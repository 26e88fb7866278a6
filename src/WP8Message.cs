/*
 * A popup component holding a title and a message. When the popup callback fires, it runs
 * OnComplete, dispatches "complete", and destroys its own GameObject.
 */
using UnityEngine;

using LormeVel.FLE;

public class WP8Message : WP8PopupBase {

	/// <summary>
	/// Empty default delegate, so calling it needs no null check.
	/// </summary>
	public System.Action OnComplete = delegate {};

	public WP8Message() {
	}


	public static WP8Message Create(string title, string message) {
		WP8Message notification  = new GameObject("WP8Message").AddComponent<WP8Message>();
		notification.title =  title;
		notification.message =  message;
		notification.init();
		return notification;
	}


	public void init() {
	}

	public void onPopUpCallBack() {
		//Call Open Dialog/s complete action
		OnComplete();
		dispatch("complete");
		//Destroy Game Object
		GameObject.Destroy(gameObject);
	}
}
