/*
 * Connects the game to Unity IAP for a single consumable product that grants 50000 credits. Awake
 * must have set the singleton before setup runs, because that instance is handed to
 * UnityPurchasing.Initialize as the listener. The store then calls OnInitialized, which stores the
 * controller that buyCredits needs. A completed purchase adds the credits through
 * EarnCreditsCanvas and is reported back as Complete.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class InAppPurchaseSupport : MonoBehaviour, IStoreListener
{
    public const int creditAmount = 50000;

    private static string  productName = "credits_50000";

    private static InAppPurchaseSupport singleton;

    private static IStoreController      storeController = null;
    private static IExtensionProvider    storeExtensionProvider = null;

    private static Action<bool> rn;

    /// <summary>
    /// The first instance becomes the listener used by InitializePurchasing. Any later one only
    /// logs an error.
    /// </summary>
    void Awake() {
	    if(singleton == null) {
		    singleton = this;
	    } else {
		    TopLevelLogic.LogErrorMustBeOnlyOne("InAppPurchaseSupport");
	    }
    }

    /// <summary>
    /// Starts initialization at most until the store has answered. Once OnInitialized has stored
    /// the controller, further calls do nothing.
    /// </summary>
    public static void setup() {
	    if(storeController == null)
		    InitializePurchasing();
    }

    private static void InitializePurchasing() {
	    if (IsInitialized()) {
		    return;
	    }
	    var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
	    builder.Configure<IGooglePlayConfiguration>().SetPublicKey("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
	    // Add a product to sell / restore by way of its identifier, associating the general identifier
	    // with its store-specific identifiers.
	    builder.AddProduct(productName, ProductType.Consumable);
	    // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
	    // and this class's instance. Expect a response either in OnInitialized or OnInitializeFailed.
	    UnityPurchasing.Initialize(singleton, builder);
    }

    private static bool IsInitialized() {
	    // Only say we are initialized if both the Purchasing references are set.
	    return storeController != null && storeExtensionProvider != null;
    }

    /// <summary>
    /// Any exception is caught and only logged, including the one raised when the store controller
    /// has not been set yet. A missing or unavailable product is shown as a message instead.
    /// </summary>
    public static void buyCredits() {
	    try {
		    Product product = null;
		    product         = storeController.products.WithID(productName);		    
		    if (product != null && product.availableToPurchase) {
			    storeController.InitiatePurchase(product);
		    } else {
			    BottomNotificationCanvas.addMessage(
					    "buyCredits FAIL. Not purchasing product, either is not found or is not available for purchase.");
		    }
	    } catch (Exception e) {
		    Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
	    }
    }

    public void RestorePurchases() {
	    if (!IsInitialized()) {
		    Debug.Log("RestorePurchases FAIL. Not initialized.");
		    return;
	    }
	    // Restoring is attempted only on Apple platforms. Everywhere else it is just logged.
	    if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.IPhonePlayer) {
		    Debug.Log("RestorePurchases started ...");
		    var apple = storeExtensionProvider.GetExtension<IAppleExtensions>();
		    apple.RestoreTransactions((result) => {
			    Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
		    });
	    } else {
		    Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
	    }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions) {
	    storeController       = controller;
	    storeExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
	    BottomNotificationCanvas.addMessage("InAppPurchase initialisation failed: " + error);
    }

    /// <summary>
    /// Every purchase adds creditAmount, because only one product is registered. Returning Complete
    /// tells the store the consumable has been delivered.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args) {
	    EarnCreditsCanvas.onCurrencyBalanceChanged(creditAmount);
	    return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason) {
	    EarnCreditsCanvas.onPurchaseError(failureReason);
    }
}
