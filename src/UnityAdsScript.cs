/// <summary>
/// Unity Ads: a video and a rewarded video (the in-game video offer and the main menu's third video
/// button with its daily reward).
/// </summary>
public class UnityAdsScript : RewardedVideoNetworkScript<UnityAdsScript> {

	public static void setup()
	{
		setupNetwork ("Unity Ads", () => ref PlayerProfile.unityAdsRewardedAdsCounter);
	}

}
