// Stand-in for Unity IAP (UnityEngine.Purchasing), the billing service: a store that knows the
// products it was initialised with and answers every purchase unpaid (OnPurchaseFailed). Only a
// test's own call to Store.Pay makes a purchase go through to ProcessPurchase.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }

    public enum PurchaseProcessingResult { Complete, Pending }

    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider { }

    public class ProductDefinition
    {
        internal ProductDefinition(string id, ProductType type)
        {
            this.id = id;
            this.type = type;
        }

        public string id { get; }
        public string storeSpecificId => id;
        public ProductType type { get; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition) => this.definition = definition;

        public ProductDefinition definition { get; }
        /// <summary>
        /// Always true in this stub; in Unity IAP it follows the store's answer for the product and
        /// can be false.
        /// </summary>
        public bool availableToPurchase => true;
    }

    public class ProductCollection
    {
        private readonly Dictionary<string, Product> byId = new Dictionary<string, Product>();

        internal void Add(Product p) => byId[p.definition.id] = p;

        public Product WithID(string id) => byId.TryGetValue(id, out var p) ? p : null;
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct) => this.purchasedProduct = purchasedProduct;

        public Product purchasedProduct { get; }
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            definitions.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public static class UnityPurchasing
    {
        /// <summary>The store the last Initialize opened.</summary>
        public static Store Store { get; private set; }

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Store = new Store(listener, builder.definitions);
            // This stub calls OnInitialized at once, inside Initialize, and never calls
            // OnInitializeFailed. Unity IAP initialises asynchronously and answers the listener
            // later.
            listener.OnInitialized(Store, Store);
        }
    }

    /// <summary>Knows its products; every purchase comes back unpaid unless a test calls Pay.</summary>
    public class Store : IStoreController, IExtensionProvider
    {
        private readonly IStoreListener listener;

        internal Store(IStoreListener listener, IEnumerable<ProductDefinition> definitions)
        {
            this.listener = listener;
            foreach (var d in definitions) products.Add(new Product(d));
        }

        public ProductCollection products { get; } = new ProductCollection();

        public void InitiatePurchase(Product product) => listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);

        /// <summary>For a test only: the payment for this product goes through.</summary>
        public PurchaseProcessingResult Pay(string productId) => listener.ProcessPurchase(new PurchaseEventArgs(products.WithID(productId)));
    }
}
