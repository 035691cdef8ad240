/*
 * Moves the player's Tapjoy currency into local credits. While the main menu or earn-credits
 * screen is active and no cloud save is pending, Update asks Tapjoy for the balance. A nonzero
 * reply is added to the profile, saved and announced, and then spent on Tapjoy so the same balance
 * is not added again. A failed balance or spend call sets a retry that Update carries out after
 * ten seconds. Closing a Tapjoy view starts auto-update, which requests the balance every ten
 * seconds up to six times.
 */
using UnityEngine;

using TapjoyUnity;

public class TapjoyScript : MonoBehaviour
{
	const float retryIntervalSec = 10f;
	const float updateIntervalSec = 10f;
	const int autoUpdateAttemptsTotal = 6;
	static TJPlacement rewardedVideoPlacement;
	static TJPlacement nonRewardedVideoPlacement;

	/// <summary>
	/// Shared by the balance retry and the spend retry; each failure resets it to zero.
	/// </summary>
	static float retryTimer;
	static float updateTimer;
	/// <summary>
	/// gettingBalance and reducingTapjoyBalance stay true until the matching response succeeds, and
	/// while either is true no new balance request starts.
	/// </summary>
	static bool gettingBalance;
	static bool reducingTapjoyBalance;
	static bool retryGetBalanceTimerActive;
	static bool retryReduceTapjoyBalanceTimerActive;
	/// <summary>
	/// Balance received but not yet applied to the profile.
	/// </summary>
	static int pendingBalanceIncome;
	/// <summary>
	/// Amount still to be spent on Tapjoy; it is sent again after a spend failure.
	/// </summary>
	static int pendingBalanceSpend;
	static int pendingSpendCurrency;
	static bool autoUpdate;
	static int autoUpdateAttemptsLeft;

	public static bool needToGetBalance = true;

	void Start()
	{
		//Global events
		Tapjoy.OnGetCurrencyBalanceResponse += OnGetCurrencyBalanceResponse;
		Tapjoy.OnGetCurrencyBalanceResponseFailure += OnGetCurrencyBalanceResponseFailure;
		Tapjoy.OnSpendCurrencyResponse += OnSpendCurrencyResponse;
		Tapjoy.OnSpendCurrencyResponseFailure += OnSpendCurrencyResponseFailure;
		Tapjoy.OnViewDidClose += OnViewDidClose;
	}

	void Update()
	{
		// The canvases may not exist yet.
		if (MainMenuCanvas.ui == null || EarnCreditsCanvas.ui == null) {
			return;
		}

		if (!MainMenuCanvas.ui.activeSelf && !EarnCreditsCanvas.ui.activeSelf) {
			return;
		}

		bool pendingUploadToCloud = SynchronizationCanvas.isSaveToCloudInProgressOrUnhandledErrorSavingToCloud ();

		if (!gettingBalance && !reducingTapjoyBalance) {
			if (needToGetBalance) {

				// During a cloud save the request waits, with needToGetBalance still true, until
				// the save is over.
				if (!pendingUploadToCloud) {
					needToGetBalance = false;
					gettingBalance = true;
					Tapjoy.GetCurrencyBalance ();
				}

			} else if (autoUpdate) { //время обновить баланс, если все процедуры вывода очков завершены
				updateTimer += Time.deltaTime;

				if (updateTimer >= updateIntervalSec) {
					needToGetBalance = true;
					// Example: after a view closes, attempts start at 6. Each time ten seconds
					// pass, a request is flagged and the count drops by one, and the sixth drop to
					// 0 ends auto-update. The response handler resets updateTimer before the next
					// interval.
					if (--autoUpdateAttemptsLeft <= 0) {
						autoUpdate = false;
					}
				}

			}
		}

		if (retryGetBalanceTimerActive) {
			retryTimer += Time.deltaTime;
			// The retry also waits for the cloud save. gettingBalance is still true, so no fresh
			// request competes with it.
			if (retryTimer >= retryIntervalSec && !pendingUploadToCloud) {
				retryGetBalanceTimerActive = false;
				Tapjoy.GetCurrencyBalance ();
			}
		}

		if (retryReduceTapjoyBalanceTimerActive) {
			retryTimer += Time.deltaTime;
			if (retryTimer >= retryIntervalSec && !pendingUploadToCloud) {
				retryReduceTapjoyBalanceTimerActive = false;
				Tapjoy.SpendCurrency (pendingBalanceSpend);
			}
		}

		// While a newer balance request is on its way, its reply replaces the kept income.
		if (pendingBalanceIncome != 0 && !pendingUploadToCloud && !gettingBalance) {
			updateCreditCountAndInvokeSpendOnTapjoy ();
		}
	}

	static void OnGetCurrencyBalanceResponse(string currencyName, int balance)
	{
		pendingBalanceIncome = balance;
		// A zero balance needs no spend. During a cloud save the balance is kept in
		// pendingBalanceIncome, and Update applies it later.
		if (balance == 0 || SynchronizationCanvas.isSaveToCloudInProgressOrUnhandledErrorSavingToCloud ()) {
			gettingBalance = false;
			needToGetBalance = false;
			updateTimer = 0;
			return;
		}
		updateCreditCountAndInvokeSpendOnTapjoy ();
	}

	static void updateCreditCountAndInvokeSpendOnTapjoy()
	{
		retryGetBalanceTimerActive = false;
		retryReduceTapjoyBalanceTimerActive = false;
		PlayerProfile.addTimeForOptionsInteraction ();
		// Credits are added and saved locally before Tapjoy is asked to spend, so a failed spend
		// is retried with pendingBalanceSpend rather than applied again.
		PlayerProfile.addEarnedCredits ((ulong)pendingBalanceIncome); //apply new balance

		MainMenuCanvas.updateCreditsCountText ();
		EarnCreditsCanvas.updateEarnCreditsCountText ();

		PlayerProfile.createProfileSaveData (); //save new credits data
		PlayerProfile.saveCreatedPlayerProfileDataLocally ();
		MainMenuCanvas.setPendingUploadToCloudIfLoggedIn ();

		if (EarnCreditsCanvas.ui.activeSelf) { //update button controls to make them unblocked if needed
			EarnCreditsCanvas.setupControlsBasedOnCreditsCountAndMusicUnlockState ();
		}

		BottomNotificationCanvas.addMessage ("Tapjoy: +" + pendingBalanceIncome + " credits");

		pendingBalanceSpend = pendingBalanceIncome;
		pendingBalanceIncome = 0;
		gettingBalance = false;
		reducingTapjoyBalance = true;
		updateTimer = 0;
		needToGetBalance = false;
		autoUpdate = false;

		// reducingTapjoyBalance stays true until OnSpendCurrencyResponse arrives, and blocks
		// balance requests until then.
		Tapjoy.SpendCurrency (pendingBalanceSpend); //expend points from tapjoy server
	}

	static void OnGetCurrencyBalanceResponseFailure(string errorMessage)
	{
		retryTimer = 0f;
		retryGetBalanceTimerActive = true;
	}

	static void OnSpendCurrencyResponse(string currencyName, int balance)
	{
		pendingBalanceSpend = 0;
		reducingTapjoyBalance = false;
	}

	static void OnSpendCurrencyResponseFailure(string errorMessage)
	{
		retryTimer = 0f;
		retryReduceTapjoyBalanceTimerActive = true;
	}

	public static void showOfferWall()
	{
		Tapjoy.ShowOffers ();
		TopLevelLogic.resetInterstitialTimer ();
	}

	static void OnViewDidClose(int viewType)
	{
		// Restarts polling with a full set of attempts after any Tapjoy view closes.
		autoUpdate = true;
		autoUpdateAttemptsLeft = autoUpdateAttemptsTotal;
	}

}
