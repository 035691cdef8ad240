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
		if (!interstitialLoaded)
			return;
		interstitialLoaded = false;
		Debug.Log("AppLovin: interstitial shown and closed");
		sendEvent("HIDDENINTER");
	}

	public static void ShowRewardedInterstitial()
	{
		if (!rewardedLoaded)
			return;
		rewardedLoaded = false;
		Debug.Log("AppLovin: rewarded video played and closed");
		sendEvent("HIDDENREWARDED");
	}

	static void sendEvent(string ev)
	{
		if (listenerName != null)
			GameObject.Find(listenerName).SendMessage("onAppLovinEventReceived", ev);
	}
}
