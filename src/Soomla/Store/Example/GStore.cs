using Soomla.Store;

namespace Soomla.Store.Example
{
  /// <summary>
  /// Store definition handed to SOOMLA; every item id referenced by a pack, category or good must
  /// match an id defined here.
  /// </summary>
  public class GStore : IStoreAssets {
      /** Static Final Members **/
      public const string PIRAT_CREDITS_CURRENCY_ITEM_ID = "currency_pirat_credits";

      /// <summary>
      /// These three product ids are the Android static test responses, so buying these packs
      /// yields a refund, a cancellation or a success instead of a real charge.
      /// </summary>
      public const string TENCRED_PACK_PRODUCT_ID = "android.test.refunded";

      public const string FIFTYCRED_PACK_PRODUCT_ID = "android.test.canceled";

      public const string FOURHUNDCRED_PACK_PRODUCT_ID = "android.test.purchased";

      /// <summary>
      /// Market product ids for the paid credit packs; each must equal the id registered in the app
      /// store listing.
      /// </summary>
      public const string PCredit25_PACK_PRODUCT_ID = "25_pack";

      public const string PCredit75_PACK_PRODUCT_ID = "75_pack";

      public const string PCredit150_PACK_PRODUCT_ID = "150_pack";

      public const string PCredit300_PACK_PRODUCT_ID = "300_pack";

      public const string PCredit600_PACK_PRODUCT_ID = "600_pack";

      public const string MUFFINCAKE_ITEM_ID = "fruit_cake";

      public const string PAVLOVA_ITEM_ID = "pavlova";

      public const string CHOCLATECAKE_ITEM_ID = "chocolate_cake";

      public const string CREAMCUP_ITEM_ID = "cream_cup" ;

      public const string NO_ADS_LIFETIME_PRODUCT_ID = "no_ads";
      /** Virtual Currencies **/

      public static VirtualCurrency PIRAT_CREDITS_CURRENCY = new VirtualCurrency(
        "Pirate credits", 
        "", 
        GStore.PIRAT_CREDITS_CURRENCY_ITEM_ID	
      );

      /** Virtual Categories **/
      public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
        "General", new System.Collections.Generic.List<string>(
          new string[] { GStore.MUFFINCAKE_ITEM_ID, GStore.PAVLOVA_ITEM_ID, GStore.CHOCLATECAKE_ITEM_ID, GStore.CREAMCUP_ITEM_ID }
        )
      );

      /** Lifetime Virtual Goods **/

      public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
        "No Ads", 							// name
        "No More Ads!",						// description
        GStore.NO_ADS_LIFETIME_PRODUCT_ID, 	// item id
        new PurchaseWithMarket(GStore.NO_ADS_LIFETIME_PRODUCT_ID, 2.99)
      );
      /** Virtual Currency Packs **/

      public static VirtualCurrencyPack TENCRED_PACK = new VirtualCurrencyPack(
        "10 Pirate credits",                   // name
        "Test refund of an item",                   // description
        "Credits_10",                    // item id
        10,											// number of currencies
        GStore.PIRAT_CREDITS_CURRENCY_ITEM_ID,         // the currency associated with this pack
        new PurchaseWithMarket(GStore.TENCRED_PACK_PRODUCT_ID, 
            0.99)
      );

      /// <summary>
      /// Pays 50 credits through the cancellation test id, so this pack never completes a real
      /// purchase.
      /// </summary>
      public static VirtualCurrencyPack FIFTYCRED_PACK = new VirtualCurrencyPack(
        "50 Pirate credits",           // name
        "Test cancellation of an item",                  // description
        "Credits_50",                    // item id
        50,											// number of currencies
        GStore.PIRAT_CREDITS_CURRENCY_ITEM_ID,         // the currency associated with this pack
        new PurchaseWithMarket(GStore.FIFTYCRED_PACK_PRODUCT_ID, 
            1.99)	// the product id used in the market
      );

      /// <summary>
      /// Named FOURHUNDCRED but grants 250 credits; the amount below is what the player receives.
      /// </summary>
      public static VirtualCurrencyPack FOURHUNDCRED_PACK = new VirtualCurrencyPack(
        "250 Pirate credits",        // name
        "Test purchase of an item",                  // description
        "Credits_250",                         // item id
        250,											// number of currencies
        GStore.PIRAT_CREDITS_CURRENCY_ITEM_ID,         // the currency associated with this pack
        new PurchaseWithMarket(GStore.FOURHUNDCRED_PACK_PRODUCT_ID, 
            4.99)	// the product id used in the market
      );
      /// <summary>
      /// Item ids like "Credits_25" are SOOMLA-side ids and differ from the market product ids
      /// passed to PurchaseWithMarket.
      /// </summary>
      public static VirtualCurrencyPack P25_PACK = new VirtualCurrencyPack(
        "25 Pirate credits",                   // name
        "25 credits for black store",                   // description
        "Credits_25",                    // item id
        25,											// number of currencies
        GStore.PIRAT_CREDITS_CURRENCY_ITEM_ID,         // the currency associated with this pack
        new PurchaseWithMarket(GStore.PCredit25_PACK_PRODUCT_ID, 
            0.99)
      );

      /// <summary>
      /// The price given here is the one SOOMLA reports locally; the store listing decides the real
      /// charge.
      /// </summary>
      public static VirtualCurrencyPack P75_PACK = new VirtualCurrencyPack(
        "75 Pirate credits",           // name
        "75 credits for black store",                  // description
        "Credits_75",                    // item id
        75,											// number of currencies
        GStore.PIRAT_CREDITS_CURRENCY_ITEM_ID,         // the currency associated with this pack
        new PurchaseWithMarket(GStore.PCredit75_PACK_PRODUCT_ID, 
            0.99)	// the product id used in the market
      );

      public static VirtualCurrencyPack P150_PACK = new VirtualCurrencyPack(
        "150 Pirate credits",        // name
        "150 credits for black store",                  // description
        "Credits_150",                         // item id
        150,											// number of currencies
        GStore.PIRAT_CREDITS_CURRENCY_ITEM_ID,         // the currency associated with this pack
        new PurchaseWithMarket(GStore.PCredit150_PACK_PRODUCT_ID, 
            0.99)	// the product id used in the market
      );
      public static VirtualCurrencyPack P300_PACK = new VirtualCurrencyPack(
        "300 Pirate credits",        // name
        "300 credits for blackstore",                  // description
        "Credits_300",                         // item id
        300,											// number of currencies
        GStore.PIRAT_CREDITS_CURRENCY_ITEM_ID,         // the currency associated with this pack
        new PurchaseWithMarket(GStore.PCredit300_PACK_PRODUCT_ID, 
            0.99)	// the product id used in the market
      );
      public static VirtualCurrencyPack P600_PACK = new VirtualCurrencyPack(
        "600 Pirate credits",        // name
        "600 credits for blackstore",                  // description
        "Credits_600",                         // item id
        600,											// number of currencies
        GStore.PIRAT_CREDITS_CURRENCY_ITEM_ID,         // the currency associated with this pack
        new PurchaseWithMarket(GStore.PCredit600_PACK_PRODUCT_ID, 
            0.99)	// the product id used in the market
      );
      /** Required Methods **/

      public int GetVersion() {
        // SOOMLA reinitializes its stored metadata only when this number changes, so bump it after
        // editing any item here.
        return 0; // Change to new number to get the onSoomlaStoreInitialized trigger to run again
      }

      /// <summary>
      /// Only one currency exists; every pack below credits PIRAT_CREDITS_CURRENCY_ITEM_ID.
      /// </summary>
      public VirtualCurrency[] GetCurrencies() {
        return new VirtualCurrency[]{PIRAT_CREDITS_CURRENCY};
      }

      public VirtualGood[] GetGoods() {
        // The four treat ids in GENERAL_CATEGORY are not returned as goods here, so only
        // NO_ADS_LTVG is purchasable as a good.
        return new VirtualGood[] { NO_ADS_LTVG};
      }

      public VirtualCurrencyPack[] GetCurrencyPacks() {
        // A pack left out of this array is unknown to the store even though its field exists.
        return new VirtualCurrencyPack[] {
          TENCRED_PACK, FIFTYCRED_PACK, FOURHUNDCRED_PACK, P25_PACK, P75_PACK, P150_PACK, P300_PACK, P600_PACK
        };
      }

      public VirtualCategory[] GetCategories() {
        return new VirtualCategory[] { GENERAL_CATEGORY };
      }
    }
}
