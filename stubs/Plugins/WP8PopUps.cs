// Stand-in for the phone's native pop-ups and its store's product list.
using System;
using System.Collections.Generic;

namespace WP8PopUps {

	public static class PopUp {

		public static void ShowPreLoader(int timeout) {
			Console.WriteLine("PopUp: show preloader " + timeout);
		}

		public static void HidePreLoader() {
			Console.WriteLine("PopUp: hide preloader");
		}
	}
}

public class WP8InAppPurchasesManager {
	public static readonly WP8InAppPurchasesManager instance = new WP8InAppPurchasesManager();
	public List<WP8ProductTemplate> products = new List<WP8ProductTemplate>();
}

public class WP8ProductTemplate {
}
