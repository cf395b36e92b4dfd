using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The store's listener on the menu: the 100 and 500 battery packs, and the tank-kill score sent to
/// Play Games after sign-in.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener {

	public static Purchaser Instace;
	public const string battery100 = "battery100";
	public const string battery500 = "battery500";
	IStoreController store;

	void Awake () {
		Instace = this;
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		builder.AddProduct(battery100, ProductType.Consumable);
		builder.AddProduct(battery500, ProductType.Consumable);
		UnityPurchasing.Initialize(this, builder);
	}

	public void Buy100batteries () {
		if (store != null) store.InitiatePurchase(battery100);
	}

	public void Buy500batteries () {
		if (store != null) store.InitiatePurchase(battery500);
	}

	public void WriteUpdatedScore () {
		Social.ReportScore(PlayerPrefs.GetInt("tankKills"), GPS.leaderboard_tank_kills, (bool success) => {});
	}

	public void OnInitialized (IStoreController controller, IExtensionProvider extensions) {
		store = controller;
	}

	public void OnInitializeFailed (InitializationFailureReason error) {
		Debug.LogWarning("Store not initialised: " + error);
	}

	public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e) {
		// Paid packs are added as the ad reward is: to the balance and to the running income.
		int pack = e.purchasedProduct.definition.id == battery500 ? 500 : 100;
		MainMenu.battery += pack;
		PlayerPrefs.SetInt("battery", MainMenu.battery);
		PlayerPrefs.SetInt("batteryIncome", PlayerPrefs.GetInt("batteryIncome") + pack);
		return PurchaseProcessingResult.Complete;
	}

	public void OnPurchaseFailed (Product product, PurchaseFailureReason reason) {
		Debug.LogWarning("Purchase of " + product.definition.id + " failed: " + reason);
	}
}
