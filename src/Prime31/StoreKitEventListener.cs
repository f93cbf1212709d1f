using UnityEngine;

namespace Prime31
{
	/// <summary>
	/// Handles StoreKit's purchase answers: a failed or cancelled purchase shows a tip, a paid one posts its receipt
	/// to the pay endpoint. The handlers are static and subscribed once, so each answer is handled once.
	/// </summary>
	public class StoreKitEventListener : MonoBehaviour
	{
		void Awake()
		{
			StoreKitManager.purchaseSuccessfulEvent -= purchaseSuccessful;
			StoreKitManager.purchaseSuccessfulEvent += purchaseSuccessful;
			StoreKitManager.purchaseFailedEvent -= purchaseFailed;
			StoreKitManager.purchaseFailedEvent += purchaseFailed;
			StoreKitManager.purchaseCancelledEvent -= purchaseCancelled;
			StoreKitManager.purchaseCancelledEvent += purchaseCancelled;
		}

		static void purchaseSuccessful(StoreKitTransaction transaction)
		{
			// The receipt is base64 ('+', '/', '='), so it is escaped for the form body.
			HandleMessage.SendIosPayMsg(transaction.transactionIdentifier, System.Uri.EscapeDataString(transaction.base64EncodedTransactionReceipt));
		}

		static void purchaseFailed(string error)
		{
			DontDestroy.ShowTips("购买失败");
		}

		static void purchaseCancelled(string error)
		{
			DontDestroy.ShowTips("购买已取消");
		}
	}
}
