using UnityEngine;
using Prime31;
/// <summary>
/// Buys App Store products through StoreKit (MainStore adds it on an iPhone); the StoreKitEventListener it adds
/// handles the answer.
/// </summary>
public class MyIOSPay : MonoBehaviour {

	void Awake () {
		gameObject.AddComponent<StoreKitEventListener> ();
	}

	public void buy (string productId) {
		StoreKitBinding.purchaseProduct (productId, 1);
	}
}
