// Stand-ins for the plug-ins and services that cannot run here: Unity Ads (ad stand-in),
// Unity IAP (billing stand-in: every purchase is answered unpaid unless a test's own call makes
// the store pay), Google Play Games and Social (sign-in stand-in), the Play services Status type,
// and UI.Text.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize = 14;
		public Color color = Color.white;
	}
}

namespace UnityEngine
{
	/// <summary>Sign-in stand-in: signs in while the machine has a network; records what is reported.</summary>
	public static class Social
	{
		public class LocalUser
		{
			public bool authenticated { get; internal set; }
			public void Authenticate(Action<bool> callback) { authenticated = Host.Network; callback(authenticated); }
		}
		static readonly LocalUser user = new LocalUser();
		public static LocalUser localUser => user;
		internal static void SignOut() => user.authenticated = false;
		public static void ReportProgress(string id, double progress, Action<bool> callback) { Host.Reported.Add("progress " + id + " " + progress); callback?.Invoke(user.authenticated); }
		public static void ReportScore(long score, string board, Action<bool> callback) { Host.Reported.Add("score " + board + " " + score); callback?.Invoke(user.authenticated); }
		public static void ShowAchievementsUI() { }
	}
}

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public Builder EnableSavedGames() => this;
			public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
		}
	}
}

namespace GooglePlayGames
{
	/// <summary>Sign-in stand-in for the Play Games platform: Social is the platform once activated.</summary>
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
		public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration config) { }
		public static PlayGamesPlatform Activate() => Instance;
		public void SignOut() => UnityEngine.Social.SignOut();
	}
}

namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>Stand-in for the Play services result status.</summary>
	public class Status { }
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }
	public class ShowOptions { public Action<ShowResult> resultCallback; }

	/// <summary>Ad stand-in: once initialised an ad is ready while Host.AdsReady and there is a network; showing one
	/// finishes it, and its result comes at the next frame, after the ad has played.</summary>
	public static class Advertisement
	{
		internal static bool initialized;
		internal static readonly List<Action> results = new List<Action>();
		public static void Initialize(string gameId) => initialized = true;
		public static bool IsReady() => initialized && Host.AdsReady && Host.Network;
		public static bool IsReady(string placement) => IsReady();
		public static void Show() => Show(null, null);
		public static void Show(string placement, ShowOptions options)
		{
			var r = IsReady() ? ShowResult.Finished : ShowResult.Failed;
			if (r == ShowResult.Finished) Host.AdsShown++;
			if (options?.resultCallback != null) results.Add(() => options.resultCallback(r));
		}
		internal static void Played() { var done = results.ToList(); results.Clear(); done.ForEach(a => a()); }
	}
}

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PurchasingUnavailable, PaymentDeclined, UserCancelled, Unknown }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

	public class ProductDefinition { public string id; public ProductType type; }
	public class Product { public ProductDefinition definition; }
	public class PurchaseEventArgs { public Product purchasedProduct; }

	public interface IExtensionProvider { }
	public interface IPurchasingModule { }
	public interface IStoreController { void InitiatePurchase(string productId); }
	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason reason);
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();
		public static ConfigurationBuilder Instance(IPurchasingModule module, params IPurchasingModule[] more) => new ConfigurationBuilder();
		public ConfigurationBuilder AddProduct(string id, ProductType type) { products.Add(new ProductDefinition { id = id, type = type }); return this; }
	}

	/// <summary>Billing stand-in: the store answers every purchase as failed and unpaid;
	/// only a test's own call to PayNextPurchase makes it pay once, and then the listener's ProcessPurchase gets the product.</summary>
	public static class UnityPurchasing
	{
		class Store : IStoreController, IExtensionProvider
		{
			public IStoreListener listener;
			public readonly List<Product> products = new List<Product>();
			public void InitiatePurchase(string productId)
			{
				var p = products.FirstOrDefault(x => x.definition.id == productId);
				if (p == null) { listener.OnPurchaseFailed(new Product { definition = new ProductDefinition { id = productId } }, PurchaseFailureReason.Unknown); return; }
				if (!paysNext) { listener.OnPurchaseFailed(p, PurchaseFailureReason.PaymentDeclined); return; }
				paysNext = false;
				listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = p });
			}
		}
		internal static bool paysNext;
		/// <summary>For tests only: the next purchase is paid.</summary>
		public static void PayNextPurchase() => paysNext = true;

		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			var store = new Store { listener = listener };
			foreach (var d in builder.products) store.products.Add(new Product { definition = d });
			listener.OnInitialized(store, store);
		}
	}
}
