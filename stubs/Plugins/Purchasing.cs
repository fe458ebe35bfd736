// Stand-in for the engine's in-app purchase module (UnityEngine.Purchasing), a billing service:
// it initialises with the products the builder added and answers unpaid. A purchase fails and a
// restore restores nothing, each answered a second later, as a store takes its time. Only a test's own
// call to UnityPurchasing.ApprovePurchase lets a purchase go through.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	/// <summary>
	/// Imitates Unity IAP's store flow, but Initialize calls OnInitialized at once, inside the
	/// call, where Unity IAP answers asynchronously; products here carry only an ID and a type.
	/// </summary>
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum FakeStoreUIMode { Default, StandardUser, DeveloperUser }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PurchasingUnavailable, ProductUnavailable, PaymentDeclined, UserCancelled, Unknown }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

	public static class GooglePlay { public const string Name = "GooglePlay"; }
	public static class AppleAppStore { public const string Name = "AppleAppStore"; }
	public static class MacAppStore { public const string Name = "MacAppStore"; }
	public static class WinRT { public const string Name = "WinRT"; }
	public static class AmazonApps { public const string Name = "AmazonApps"; }

	public class StandardPurchasingModule
	{
		public FakeStoreUIMode useFakeStoreUIMode;
		public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
	}

	public interface IStoreExtension { }
	public interface IStoreConfiguration { }

	public interface IGooglePlayConfiguration : IStoreConfiguration
	{
		void SetPublicKey(string key);
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
		void RegisterPurchaseDeferredListener(Action<Product> callback);
	}

	public class IDs : IEnumerable<KeyValuePair<string, string>>
	{
		readonly List<KeyValuePair<string, string>> ids = new List<KeyValuePair<string, string>>();
		public void Add(string id, params string[] stores) { foreach (string s in stores) ids.Add(new KeyValuePair<string, string>(s, id)); }
		public IEnumerator<KeyValuePair<string, string>> GetEnumerator() { return ids.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return ids.GetEnumerator(); }
	}

	public class ConfigurationBuilder : IGooglePlayConfiguration
	{
		internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
		internal string publicKey;

		public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }
		/// <summary>
		/// Hands back the builder itself as the requested interface, so only
		/// IGooglePlayConfiguration works; any other configuration type throws an invalid cast,
		/// unlike Unity IAP, which gives each store's configuration.
		/// </summary>
		public T Configure<T>() where T : IStoreConfiguration { return (T)(object)this; }
		public void SetPublicKey(string key) { publicKey = key; }

		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
		{
			// The store-specific IDs are ignored here, unlike Unity IAP, which maps the product to
			// each store's own identifier.
			definitions.Add(new ProductDefinition { id = id, type = type });
			return this;
		}
	}

	public class ProductDefinition
	{
		public string id;
		public ProductType type;
	}

	public class ProductMetadata
	{
		public string localizedPriceString;
	}

	public class Product
	{
		public ProductDefinition definition;
		/// <summary>The store knows no prices here, so each reads "-".</summary>
		public ProductMetadata metadata = new ProductMetadata { localizedPriceString = "-" };
		public bool hasReceipt;
	}

	public class ProductCollection
	{
		public Product[] all;
		public Product WithID(string id) { return Array.Find(all, p => p.definition.id == id); }
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product item, PurchaseFailureReason reason);
	}

	public static class UnityPurchasing
	{
		static Store store;
		// The answers still to come, kept across a new initialisation; the engine asks for them once a frame.
		static readonly List<KeyValuePair<float, Action>> answers = new List<KeyValuePair<float, Action>>();

		static UnityPurchasing() { Engine.FrameEnded += Answer; }

		static void Answer()
		{
			foreach (var a in answers.ToArray())
				if (Time.time >= a.Key)
				{
					answers.Remove(a);
					a.Value();
				}
		}

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			store = new Store(listener, builder);
			listener.OnInitialized(store, store);
		}

		/// <summary>For tests only: the player paid for this product, and the store hands the purchase on.</summary>
		public static PurchaseProcessingResult ApprovePurchase(string productId)
		{
			Product p = store.products.WithID(productId);
			p.hasReceipt = true;
			return store.listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = p });
		}

		class Store : IStoreController, IExtensionProvider, IAppleExtensions
		{
			internal readonly IStoreListener listener;
			readonly ProductCollection collection = new ProductCollection();

			public Store(IStoreListener listener, ConfigurationBuilder builder)
			{
				this.listener = listener;
				collection.all = builder.definitions.ConvertAll(d => new Product { definition = d }).ToArray();
			}

			public ProductCollection products { get { return collection; } }
			public T GetExtension<T>() where T : IStoreExtension { return (T)(object)this; }

			public void InitiatePurchase(Product product)
			{
				Later(() => listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined));
			}

			public void RestoreTransactions(Action<bool> callback) { Later(() => callback(true)); }

			void Later(Action answer) { answers.Add(new KeyValuePair<float, Action>(Time.time + 1f, answer)); }
			/// <summary>
			/// Deferred purchases are never reported, as this stub keeps no listener.
			/// </summary>
			public void RegisterPurchaseDeferredListener(Action<Product> callback) { }
		}
	}
}
