// Plain stand-in for the billing service (Unity IAP), not a store: it initializes at once and
// every product is unpaid (no receipt). Only a test's own call to GiveReceiptForTest sets one.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

    public class Product
    {
        public string id { get; }
        public bool hasReceipt { get; internal set; }
        internal Product(string id) { this.id = id; }
    }

    public class ProductCollection
    {
        internal readonly Dictionary<string, Product> byId = new Dictionary<string, Product>();
        public Product WithID(string id) { return byId.TryGetValue(id, out var p) ? p : null; }
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
    }

    public interface IExtensionProvider { }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<string> products = new List<string>();
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type) { products.Add(id); return this; }
    }

    public static class UnityPurchasing
    {
        private class Store : IStoreController, IExtensionProvider
        {
            public ProductCollection products { get; } = new ProductCollection();
        }

        private static readonly Store store = new Store();

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            foreach (var id in builder.products)
                if (store.products.WithID(id) == null) store.products.byId[id] = new Product(id);
            // The listener is called at once, inside Initialize, while Unity's store answers
            // later; the store is static, so receipts set earlier last across Initialize calls.
            listener.OnInitialized(store, store);
        }

        /// <summary>For tests only: marks a product as bought.</summary>
        public static void GiveReceiptForTest(string id, bool paid = true)
        {
            if (store.products.WithID(id) == null) store.products.byId[id] = new Product(id);
            store.products.byId[id].hasReceipt = paid;
        }
    }
}
