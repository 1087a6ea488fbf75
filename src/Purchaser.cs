/*
 * Unity IAP store listener for six consumable diamond packs. Awake publishes the instance, and
 * Start registers the products with UnityPurchasing when no controller is stored yet.
 * OnInitialized then keeps the controller, after which the BuyXCoins methods can start purchases
 * through BuyProductID. The store reports back through ProcessPurchase, which credits diamonds to
 * the saved TotalDiamonds, updates the MainUi label and notifies PurchaseManagerShop, or through
 * OnPurchaseFailed.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Store product identifiers. ProcessPurchase matches incoming purchases against them by
    /// ordinal comparison.
    /// </summary>
    public static string PRODUCT_1000_COINS = "gang.war.1.dollars";
    public static string PRODUCT_5000_COINS ="gang.war.2.dollars";
    public static string PRODUCT_10000_COINS = "gang.war.5.dollars";
    public static string PRODUCT_15000_COINS = "gang.war.10.dollars";
    public static string PRODUCT_20000_COINS = "gang.war.20.dollars";
    public static string PRODUCT_25000_COINS = "gang.war.50.dollars";

    /// <summary>
    /// Static, so a controller that has already been initialized is kept across Purchaser
    /// instances, and Start skips initialization while it is set.
    /// </summary>
    private static IStoreController m_StoreController;  
		private static IExtensionProvider m_StoreExtensionProvider; 
		
		/// <summary>
		/// Assigned in Awake, so Instance points at the Purchaser that woke most recently.
		/// </summary>
		public static Purchaser Instance { get; set; }
		private void Awake()
		{
			Instance = this;
		}
		void Start()
		{
			if (m_StoreController == null)
			{
				InitializePurchasing();
			}
		}

		public void InitializePurchasing()
		{
			// Prevents a second registration if this is called after OnInitialized has run.
			if (IsInitialized())
			{
				return;
			}
			// StandardPurchasingModule selects the store backend for the current platform.
			var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
			// Consumable products can be bought repeatedly, and each purchase grants diamonds
			// again.
			builder.AddProduct(PRODUCT_1000_COINS, ProductType.Consumable);
			builder.AddProduct(PRODUCT_5000_COINS, ProductType.Consumable);
			builder.AddProduct(PRODUCT_10000_COINS, ProductType.Consumable);
			builder.AddProduct(PRODUCT_15000_COINS, ProductType.Consumable);
			builder.AddProduct(PRODUCT_20000_COINS, ProductType.Consumable);
			builder.AddProduct(PRODUCT_25000_COINS, ProductType.Consumable);
			// Initialization is asynchronous; until OnInitialized runs, BuyProductID only logs a
			// failure.
			UnityPurchasing.Initialize(this, builder);
		}

		private bool IsInitialized()
		{
			// Both references are assigned together in OnInitialized, so a null in either means
			// initialization has not completed.
			return m_StoreController != null && m_StoreExtensionProvider != null;
		}

		public void Buy1000Coins()
		{
			BuyProductID(PRODUCT_1000_COINS);
		}

		public void Buy5000Coins()
		{
			BuyProductID(PRODUCT_5000_COINS);
		}
		
		public void Buy10000Coins()
		{
			BuyProductID(PRODUCT_10000_COINS);
		}

		public void Buy15000Coins()
		{
			BuyProductID(PRODUCT_15000_COINS);
		}

		public void Buy20000Coins()
		{
			BuyProductID(PRODUCT_20000_COINS);
		}

		public void Buy25000Coins()
		{
			BuyProductID(PRODUCT_25000_COINS);
		}
		private void BuyProductID(string productId)
		{
			if (IsInitialized())
			{
				// WithID returns null for an ID that was not registered with the builder.
				Product product = m_StoreController.products.WithID(productId);

				// availableToPurchase is false when the store did not return this product during
				// initialization.
				if (product != null && product.availableToPurchase)
				{
					Debug.Log($"Purchasing product asychronously: '{product.definition.id}'");
					// The result arrives later through ProcessPurchase or OnPurchaseFailed.
					m_StoreController.InitiatePurchase(product);
				}
				else
				{
					Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
				}
			}
			else
			{
				Debug.Log("BuyProductID FAIL. Not initialized.");
			}
		}
  
		/// <summary>
		/// Called by Unity IAP after Initialize succeeds; from this point BuyProductID can start
		/// purchases.
		/// </summary>
		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			Debug.Log("OnInitialized: PASS");
			m_StoreController = controller;
			m_StoreExtensionProvider = extensions;
		}

		/// <summary>
		/// No retry happens here; InitializePurchasing runs again only from a later Start while the
		/// controller is still null.
		/// </summary>
		public void OnInitializeFailed(InitializationFailureReason error)
		{
			Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
		}

		/// <summary>
		/// Credits 20, 50, 200, 500, 1000 or 5000 diamonds for the six IDs in declaration order.
		/// For example, a TotalDiamonds of 30 becomes 80 after the second product. An unknown ID
		/// credits nothing, but the shop is still told the purchase completed.
		/// </summary>
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
		{
			if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_1000_COINS, StringComparison.Ordinal))
			{
				Debug.Log("You've Purchased 200 Coins");
                PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 20);
                ((MainUi)FindObjectOfType(typeof(MainUi))).diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
			}
            else if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_5000_COINS, StringComparison.Ordinal))
            {
                Debug.Log("You've Purchased 500 Coins");
                PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 50);
                ((MainUi)FindObjectOfType(typeof(MainUi))).diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            }
				
			else if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_10000_COINS, StringComparison.Ordinal))
			{
				Debug.Log("You've Purchased 2000 Coins");
                PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 200);
                ((MainUi)FindObjectOfType(typeof(MainUi))).diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
			}
			
			else if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_15000_COINS, StringComparison.Ordinal))
			{
				Debug.Log("You've Purchased 5000 Coins");
                //Diamond 500
                PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 500);
                ((MainUi)FindObjectOfType(typeof(MainUi))).diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
			}
			
			else if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_20000_COINS, StringComparison.Ordinal))
			{
				Debug.Log("You've Purchased 20000 Coins");
                //Diamond 1000
                PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 1000);
                ((MainUi)FindObjectOfType(typeof(MainUi))).diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            }
			
			else if (string.Equals(args.purchasedProduct.definition.id, PRODUCT_25000_COINS, StringComparison.Ordinal))
			{
				Debug.Log("You've Purchased 100000 Coins");
                //Diamond 5000
                PlayerPrefs.SetInt("TotalDiamonds", PlayerPrefs.GetInt("TotalDiamonds") + 5000);
                ((MainUi)FindObjectOfType(typeof(MainUi))).diamondtext.text = PlayerPrefs.GetInt("TotalDiamonds").ToString();
            }
			else
			{
				Debug.Log("else");
			}
			((PurchaseManagerShop)FindObjectOfType(typeof(PurchaseManagerShop))).PurchaseComplete();

			// Complete tells the store the consumable has been delivered, so the store does not
			// send this purchase to ProcessPurchase again.
			return PurchaseProcessingResult.Complete;
		}

		public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
		{
			// Besides logging, this sets the failure message on the shop's text label.
			Debug.Log($"OnPurchaseFailed: FAIL. Product: '{product.definition.storeSpecificId}', PurchaseFailureReason: {failureReason}");
			((PurchaseManagerShop)FindObjectOfType(typeof(PurchaseManagerShop))).purchaseFailed();
		}
	
}
