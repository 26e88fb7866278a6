using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using LormeVel.FLE;

public class WPN_TextureLoader : EventDispatcher  {

	string _url;


	public static WPN_TextureLoader Create() {
		return new GameObject("WPN_TextureLoader").AddComponent<WPN_TextureLoader>();
	}

	public void LoadTexture(string url) {
		_url = url;
		StartCoroutine(LoadCoroutin());
	}

	
	
	/// <summary>
	/// Waits for the download to finish, then dispatches "loaded" with the texture as event data, or null when the download failed.
	/// </summary>
	private IEnumerator LoadCoroutin() {
		WWW www = new WWW(_url);
		yield return  www;

		dispatch("loaded", www.error == null ? www.texture : null);
	}
}
