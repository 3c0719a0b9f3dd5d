// Stand-in for the SOOMLA store (not its code): the store's items and the local inventory work for
// real, kept in PlayerPrefs; purchases through the market go to a stand-in market that answers
// unpaid, so nothing is given. Only a test's own call (Market.AnswerPaid) makes it answer paid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class PurchaseType { }

	public class PurchaseWithMarket : PurchaseType
	{
		public string ProductId;
		public double Price;
		public PurchaseWithMarket(string productId, double price) { ProductId = productId; Price = price; }
	}

	public abstract class VirtualItem
	{
		public string Name, Description, ItemId;
		protected VirtualItem(string name, string description, string itemId) { Name = name; Description = description; ItemId = itemId; }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class VirtualGood : VirtualItem
	{
		public PurchaseType PurchaseType;
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId) { PurchaseType = purchaseType; }
	}

	// Bought once, kept for life: a balance of 1.
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class VirtualCurrencyPack : VirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;
		public PurchaseType PurchaseType;
		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId) { CurrencyAmount = currencyAmount; CurrencyItemId = currencyItemId; PurchaseType = purchaseType; }
	}

	public class VirtualCategory
	{
		public string Name;
		public List<string> GoodItemIds;
		public VirtualCategory(string name, List<string> goodItemIds) { Name = name; GoodItemIds = goodItemIds; }
	}

	public class StoreEvents
	{
		public static readonly StoreEvents Instance = new StoreEvents();
		public Action<string, bool> onSoomlaStoreInitialized = delegate { };
	}

	// The billing market: it answers unpaid unless a test says otherwise.
	public static class Market
	{
		public static bool AnswerPaid;
		public static bool Purchase(PurchaseWithMarket purchase) { return AnswerPaid; }
	}

	public static class SoomlaStore
	{
		internal static readonly Dictionary<string, object> items = new Dictionary<string, object>();
		public static bool IabServiceStarted { get; private set; }

		public static void Initialize(IStoreAssets assets)
		{
			items.Clear();
			foreach (VirtualCurrency c in assets.GetCurrencies()) items[c.ItemId] = c;
			foreach (VirtualGood g in assets.GetGoods()) items[g.ItemId] = g;
			foreach (VirtualCurrencyPack p in assets.GetCurrencyPacks()) items[p.ItemId] = p;
		}

		/// <summary>
		/// Only raises the flag; SOOMLA's own call starts the market's billing service.
		/// </summary>
		public static void StartIabServiceInBg() { IabServiceStarted = true; }
		public static void StopIabServiceInBg() { IabServiceStarted = false; }
	}

	public static class StoreInventory
	{
		static string Key(string itemId) { return "soomla.balance." + itemId; }

		/// <summary>
		/// An item id that was never given reads as 0 here, where SOOMLA's StoreInventory throws
		/// VirtualItemNotFoundException for an id the store does not know.
		/// </summary>
		public static int GetItemBalance(string itemId) { return PlayerPrefs.GetInt(Key(itemId)); }
		public static void GiveItem(string itemId, int amount) { PlayerPrefs.SetInt(Key(itemId), GetItemBalance(itemId) + amount); }
		public static void TakeItem(string itemId, int amount) { PlayerPrefs.SetInt(Key(itemId), GetItemBalance(itemId) - amount); }

		// Market items go to the market; what it pays for is given.
		public static void BuyItem(string itemId)
		{
			// An unknown id is logged and ignored, where SOOMLA's BuyItem throws
			// VirtualItemNotFoundException.
			if (!SoomlaStore.items.TryGetValue(itemId, out object item)) { Debug.Log("No store item " + itemId); return; }
			if (item is VirtualCurrencyPack pack && pack.PurchaseType is PurchaseWithMarket packMarket)
			{
				if (Market.Purchase(packMarket)) GiveItem(pack.CurrencyItemId, pack.CurrencyAmount);
			}
			else if (item is LifetimeVG good && good.PurchaseType is PurchaseWithMarket goodMarket)
			{
				if (Market.Purchase(goodMarket) && GetItemBalance(itemId) == 0) GiveItem(itemId, 1);
			}
		}
	}
}
