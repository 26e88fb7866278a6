// Stand-in for the device camera and gallery: a screenshot is a blank screen-sized texture, the newest in the gallery.
using System;
using UnityEngine;

public class UM_Camera : SA_Singleton<UM_Camera> {

	public event Action<UM_ImagePickResult> OnImagePicked = delegate {};
	static Texture2D newest;

	public void SaveScreenshotToGallery() {
		newest = new Texture2D(Screen.width, Screen.height);
		Console.WriteLine("Camera: screenshot saved to gallery");
	}

	public void GetImageFromGallery() {
		OnImagePicked(new UM_ImagePickResult(newest));
	}
}

public class UM_ImagePickResult {
	public Texture2D image;

	public UM_ImagePickResult(Texture2D image) {
		this.image = image;
	}

	public bool IsSucceeded {
		get { return image != null; }
	}
}

public static class UM_ShareUtility {

	public static void FacebookShare(string text, Texture2D image) {
		Console.WriteLine("Share to Facebook: " + text + " [" + image.width + "x" + image.height + "]");
	}

	public static void TwitterShare(string text, Texture2D image) {
		Console.WriteLine("Share to Twitter: " + text + " [" + image.width + "x" + image.height + "]");
	}
}
