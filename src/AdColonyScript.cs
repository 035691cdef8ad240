/// <summary>
/// AdColony: a video and a rewarded video (the in-game video offer and, with Vungle, the main
/// menu's first video button with its daily reward).
/// </summary>
public class AdColonyScript : RewardedVideoNetworkScript<AdColonyScript> {

	public static void setup()
	{
		setupNetwork ("AdColony", () => ref PlayerProfile.adColonyRewardedAdsCounter);
	}

}
