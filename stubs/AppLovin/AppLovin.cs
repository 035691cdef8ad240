// Stand-in for the AppLovin SDK (the AppLovin class), written from its caller AppLovinScript.
// Preloading an interstitial or a rewarded interstitial loads it at once; showing one plays it and
// it closes, which is told to the listener object (SetUnityAdListener) as the message
// onAppLovinEventReceived("HIDDENINTER") or ("HIDDENREWARDED").
using UnityEngine;

public static class AppLovin
{
	static bool initialized;
	static string listenerName;
	static bool interstitialLoaded;
	static bool rewardedLoaded;

	public static void InitializeSdk()
	{
		initialized = true;
		Debug.Log("AppLovin: SDK initialised");
	}

	public static void SetUnityAdListener(string gameObjectName)
	{
		listenerName = gameObjectName;
	}

	public static void PreloadInterstitial()
	{
		interstitialLoaded = initialized;
	}

	public static void LoadRewardedInterstitial()
	{
		rewardedLoaded = initialized;
	}

	public static bool HasPreloadedInterstitial()
	{
		return interstitialLoaded;
	}

	public static bool IsIncentInterstitialReady()
	{
		return rewardedLoaded;
	}

	public static void ShowInterstitial()
	{
		show(ref interstitialLoaded, "interstitial shown and closed", "HIDDENINTER");
	}

	public static void ShowRewardedInterstitial()
	{
		show(ref rewardedLoaded, "rewarded video played and closed", "HIDDENREWARDED");
	}

	static void show(ref bool loaded, string what, string closedEvent)
	{
		if (!loaded)
			return;
		loaded = false;
		Debug.Log("AppLovin: " + what);
		if (listenerName != null)
			GameObject.Find(listenerName).SendMessage("onAppLovinEventReceived", closedEvent);
	}
}
