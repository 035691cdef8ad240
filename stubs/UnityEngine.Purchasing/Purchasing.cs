// Stand-in for Unity IAP (UnityEngine.Purchasing), written from its callers InAppPurchaseSupport
// and EarnCreditsCanvas. The store initialises at once with the products the game adds and lists
// them. Every purchase fails as unpaid (PaymentDeclined) unless a test sets
// UnityPurchasing.testPayNextPurchase, which pays for the next purchase only.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable }

	public enum PurchaseFailureReason { PaymentDeclined }

	public enum InitializationFailureReason { }

	public enum PurchaseProcessingResult { Complete }

	public interface IPurchasingModule { }

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public interface IStoreConfiguration { }

	public interface IGooglePlayConfiguration : IStoreConfiguration
	{
		void SetPublicKey(string key);
	}

	public interface IStoreExtension { }

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public class ConfigurationBuilder
	{
		internal readonly List<Product> products = new List<Product>();
		internal string publicKey;

		public static ConfigurationBuilder Instance(IPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		public T Configure<T>() where T : IStoreConfiguration
		{
			return (T)(object)new StoreConfiguration(this);
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			products.Add(new Product(id, type));
			return this;
		}

		class StoreConfiguration : IGooglePlayConfiguration
		{
			readonly ConfigurationBuilder builder;

			public StoreConfiguration(ConfigurationBuilder builder)
			{
				this.builder = builder;
			}

			public void SetPublicKey(string key)
			{
				builder.publicKey = key;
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
		internal readonly Product product;

		internal PurchaseEventArgs(Product product)
		{
			this.product = product;
		}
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
		/// <summary>Set only by tests: the next purchase is paid; it is cleared when used.</summary>
		public static bool testPayNextPurchase;

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var store = new Store(listener, builder.products);
			foreach (var product in builder.products)
			{
				Debug.Log("Store: product " + product.id + " (" + product.type + ")");
			}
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
				if (testPayNextPurchase)
				{
					testPayNextPurchase = false;
					Debug.Log("Store: " + product.id + " paid");
					listener.ProcessPurchase(new PurchaseEventArgs(product));
				}
				else
				{
					Debug.Log("Store: " + product.id + " not paid");
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				}
			}

			public T GetExtension<T>() where T : IStoreExtension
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
