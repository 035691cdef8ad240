// Stand-in for Unity IAP (UnityEngine.Purchasing), written from its callers InAppPurchaseSupport
// and EarnCreditsCanvas. The store initialises at once with the products the game adds and lists
// them. Every purchase fails as unpaid (PaymentDeclined).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable }

	public enum PurchaseFailureReason { PaymentDeclined }

	public enum InitializationFailureReason { }

	public enum PurchaseProcessingResult { Complete }

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public interface IGooglePlayConfiguration
	{
		void SetPublicKey(string key);
	}

	public interface IAppleExtensions
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>();
	}

	public class ConfigurationBuilder
	{
		internal readonly List<Product> products = new List<Product>();

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		/// <summary>The key is only for checking receipts, and no purchase is paid here.</summary>
		public T Configure<T>()
		{
			return (T)(object)new StoreConfiguration();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new Product(id, type));
			return this;
		}

		class StoreConfiguration : IGooglePlayConfiguration
		{
			public void SetPublicKey(string key)
			{
			}
		}
	}

	public class Product
	{
		internal readonly string id;
		internal readonly ProductType type;

		internal Product(string id, ProductType type)
		{
			this.id = id;
			this.type = type;
		}

		public bool availableToPurchase
		{
			// This is always true here. In Unity IAP it is false for a product that the store did
			// not return.
			get { return true; }
		}
	}

	public class ProductCollection
	{
		readonly List<Product> products;

		internal ProductCollection(List<Product> products)
		{
			this.products = products;
		}

		public Product WithID(string id)
		{
			return products.Find(p => p.id == id);
		}
	}

	public class PurchaseEventArgs
	{
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public static class UnityPurchasing
	{
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var store = new Store(listener, builder.products);
			foreach (var product in builder.products)
			{
				Debug.Log("Store: product " + product.id + " (" + product.type + ")");
			}
			// OnInitialized is called before Initialize returns. Unity IAP initialises in the
			// background and calls it later.
			listener.OnInitialized(store, store);
		}

		class Store : IStoreController, IExtensionProvider, IAppleExtensions
		{
			readonly IStoreListener listener;
			readonly ProductCollection productCollection;

			public Store(IStoreListener listener, List<Product> products)
			{
				this.listener = listener;
				productCollection = new ProductCollection(new List<Product>(products));
			}

			public ProductCollection products
			{
				get { return productCollection; }
			}

			public void InitiatePurchase(Product product)
			{
				Debug.Log("Store: " + product.id + " not paid");
				// Every purchase fails here, so ProcessPurchase is never called. Unity IAP calls
				// it for each purchase that succeeds.
				listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
			}

			public T GetExtension<T>()
			{
				return (T)(object)this;
			}

			public void RestoreTransactions(Action<bool> callback)
			{
				// Consumables leave nothing to restore.
				callback(true);
			}
		}
	}
}
