// Stand-in for the app store: every purchase answers unpaid.
using System;

public class UM_InAppPurchaseManager : SA_Singleton<UM_InAppPurchaseManager> {

	public void Init() {
		Console.WriteLine("Store: init");
	}

	public void Purchase(string productId) {
		Console.WriteLine("Store: purchase " + productId + " not paid");
		UM_PurchaseResult result = new UM_PurchaseResult();
		result.product.id = productId;
		dispatch("on_purchase_flow_finished", result);
	}
}

public class UM_PurchaseResult {
	public bool isSuccess;
	public UM_InAppProduct product = new UM_InAppProduct();
}

public class UM_InAppProduct {
	public string id;
}
