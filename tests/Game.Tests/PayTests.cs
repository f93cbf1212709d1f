using System;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>Buying coins on an iPhone: the store, the App Store chooser, StoreKit (the billing stand-in) and port 2068.</summary>
public class PayTests
{
	/// <summary>A guest on an iPhone opens the store (the coin tab) and buys 60 coins through the App Store.</summary>
	static void BuyGoldOnIPhone(Client c)
	{
		c.Do("click LoadScene/Camera/UI/login ClickOnYouKe");
		Assert.True(c.Until(() => Application.loadedLevelName == "MainScene"));
		Application.platform = RuntimePlatform.IPhonePlayer;
		c.Do("click MainScene/Camera/UI/MainMenu ClickOnStore");
		Assert.True(c.UntilShown("60欢乐币"));
		Assert.Equal("", c.Do("click UIStore/listTran/StoreObj0 ClickOnBuy"));
		Assert.True(c.UntilShown("购买：60币"));
		Assert.Equal("", c.Do("click UIIosPay ClickOnPayAppay"));
	}

	[Fact]
	public void UnpaidPurchaseGivesATip()
	{
		using (Client c = new Client())
		{
			int receipts = Server.Receipts.Count;
			BuyGoldOnIPhone(c);
			Assert.True(c.UntilShown("购买失败"));
			Assert.Equal(receipts, Server.Receipts.Count);
		}
	}

	[Fact]
	public void PaidReceiptIsRefusedAtThePayPort()
	{
		using (Client c = new Client())
		{
			string receipt = null;
			Action<StoreKitTransaction> seen = t => receipt = t.base64EncodedTransactionReceipt;
			StoreKitManager.purchaseSuccessfulEvent += seen;
			StoreKitBinding.nextPaid = true;
			try { BuyGoldOnIPhone(c); }
			finally { StoreKitManager.purchaseSuccessfulEvent -= seen; }
			Assert.Contains(receipt, Server.Receipts);
			Assert.Equal(Server.NewGold, Server.Roles[Game.role.roleObj.uid].gold);
			Assert.False(c.UntilShown("购买失败", 1));
		}
	}
}
