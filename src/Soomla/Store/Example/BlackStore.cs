/*
 * MonoBehaviour wrapper over the Soomla store for pirate credits and ad removal. Start raises the
 * store-initialized event and then initializes SoomlaStore with a GStore asset. The other methods
 * pass fixed item ids to StoreInventory to give, take, read or buy them.
 */
using UnityEngine;

namespace Soomla.Store.Example
{
	public class BlackStore : MonoBehaviour {
		// Use this for initialization
		void Start () {
			StoreEvents.Instance.onSoomlaStoreInitialized(string.Empty, true);
			SoomlaStore.Initialize(new GStore());
		}
		
		// Update is called once per frame
		void Update () {
			
		}
		
		public void GiveBlackCredits(int Num) {
			StoreInventory.GiveItem("currency_pirat_credits", Num);
		}
		
		public int GetBlackCredits() {
			return StoreInventory.GetItemBalance("currency_pirat_credits");
		}
		
		public int GetAds() {
			return StoreInventory.GetItemBalance("no_ads");
		}
		
		public void TakeBlackCredits(int Num) {
			StoreInventory.TakeItem("currency_pirat_credits", Num);
		}
		
		public void BuyNoAds() {
			StoreInventory.BuyItem("no_ads");
		}
		
		public void BuyBlack25() {
			StoreInventory.BuyItem("Credits_25");
		}
		
		public void BuyBlack75() {
			StoreInventory.BuyItem("Credits_75");
		}
		
		public void BuyBlack150() {
			StoreInventory.BuyItem("Credits_150");
		}
		
		public void BuyBlack300() {
			StoreInventory.BuyItem("Credits_300");
		}
		
		public void BuyBlack600() {
			StoreInventory.BuyItem("Credits_600");
		}
		
		/// <summary>
		/// Starts the in-app billing service in the background; StoreClose stops it again.
		/// </summary>
		public void StoreOpen() {
			SoomlaStore.StartIabServiceInBg();
		}
		
		public void StoreClose() {
			
			SoomlaStore.StopIabServiceInBg();
		}
		
		public void Refresh() {
			
		}
	}
}
