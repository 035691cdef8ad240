// Stand-in for the Tapjoy SDK (TapjoyUnity: Tapjoy, TJPlacement), written from its callers
// TapjoyScript, EarnCreditsCanvas and CycleDeletionGame. The stand-in holds the currency balance:
// GetCurrencyBalance answers it, SpendCurrency takes from it and fails when it is short, and
// ShowOffers prints the offer wall and closes it. Answers come at once through the events.
using System;
using UnityEngine;

namespace TapjoyUnity
{
	public class TJPlacement
	{
	}

	public static class Tapjoy
	{
		const string currencyName = "credits";
		/// <summary>Offer wall view type, as passed to OnViewDidClose.</summary>
		const int offerwallViewType = 0;

		/// <summary>The currency balance held on the Tapjoy side (tests set it to stand for
		/// completed offers).</summary>
		public static int balance;

		static int userLevel;

		// Each handler is held once, however often a newly loaded scene's script subscribes it.
		static Action<string, int> onGetCurrencyBalanceResponse;
		static Action<string> onGetCurrencyBalanceResponseFailure;
		static Action<string, int> onSpendCurrencyResponse;
		static Action<string> onSpendCurrencyResponseFailure;
		static Action<int> onViewDidClose;

		public static event Action<string, int> OnGetCurrencyBalanceResponse
		{
			add { onGetCurrencyBalanceResponse -= value; onGetCurrencyBalanceResponse += value; }
			remove { onGetCurrencyBalanceResponse -= value; }
		}
		public static event Action<string> OnGetCurrencyBalanceResponseFailure
		{
			add { onGetCurrencyBalanceResponseFailure -= value; onGetCurrencyBalanceResponseFailure += value; }
			remove { onGetCurrencyBalanceResponseFailure -= value; }
		}
		public static event Action<string, int> OnSpendCurrencyResponse
		{
			add { onSpendCurrencyResponse -= value; onSpendCurrencyResponse += value; }
			remove { onSpendCurrencyResponse -= value; }
		}
		public static event Action<string> OnSpendCurrencyResponseFailure
		{
			add { onSpendCurrencyResponseFailure -= value; onSpendCurrencyResponseFailure += value; }
			remove { onSpendCurrencyResponseFailure -= value; }
		}
		public static event Action<int> OnViewDidClose
		{
			add { onViewDidClose -= value; onViewDidClose += value; }
			remove { onViewDidClose -= value; }
		}

		public static void GetCurrencyBalance()
		{
			if (onGetCurrencyBalanceResponse != null)
				onGetCurrencyBalanceResponse(currencyName, balance);
		}

		public static void SpendCurrency(int amount)
		{
			if (amount < 0 || amount > balance)
			{
				Debug.Log("Tapjoy: can't spend " + amount + ", balance " + balance);
				if (onSpendCurrencyResponseFailure != null)
					onSpendCurrencyResponseFailure("Balance too low: " + balance + " < " + amount);
				return;
			}
			balance -= amount;
			Debug.Log("Tapjoy: spent " + amount + ", balance " + balance);
			if (onSpendCurrencyResponse != null)
				onSpendCurrencyResponse(currencyName, balance);
		}

		public static void ShowOffers()
		{
			Debug.Log("Tapjoy: offer wall shown (user level " + userLevel + ", balance " + balance + ") and closed");
			if (onViewDidClose != null)
				onViewDidClose(offerwallViewType);
		}

		public static void SetUserLevel(int level)
		{
			userLevel = level;
		}
	}
}
