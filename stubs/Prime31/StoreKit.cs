// Billing stand-in for the Prime31 StoreKit plugin (not the real plugin; there is no App Store here): only the
// members the client calls. Every purchase answers unpaid (purchaseFailedEvent); only a test's own call
// (StoreKitBinding.nextPaid = true) makes the next one paid.
using System;
using System.Text;

namespace Prime31
{
	public class StoreKitTransaction
	{
		public string transactionIdentifier;
		public string base64EncodedTransactionReceipt;
	}

	/// <summary>StoreKit's answers, raised at once by purchaseProduct.</summary>
	public static class StoreKitManager
	{
		public static event Action<StoreKitTransaction> purchaseSuccessfulEvent;
		public static event Action<string> purchaseFailedEvent;
		/// <summary>Never raised here: there is no one to cancel.</summary>
		public static event Action<string> purchaseCancelledEvent;
		static int transactions;

		internal static void Answer(string productIdentifier, bool paid)
		{
			if (!paid) { purchaseFailedEvent?.Invoke("stand-in: " + productIdentifier + " not paid"); return; }
			string id = (1000000000 + ++transactions).ToString();
			string receipt = "stand-in receipt: product " + productIdentifier + ", transaction " + id;
			purchaseSuccessfulEvent?.Invoke(new StoreKitTransaction { transactionIdentifier = id, base64EncodedTransactionReceipt = Convert.ToBase64String(Encoding.UTF8.GetBytes(receipt)) });
		}
	}

	public static class StoreKitBinding
	{
		/// <summary>Set only by a test's own call: the next purchase is paid (once).</summary>
		public static bool nextPaid;

		public static void purchaseProduct(string productIdentifier, int quantity)
		{
			bool paid = nextPaid;
			nextPaid = false;
			StoreKitManager.Answer(productIdentifier, paid);
		}
	}
}
