// Stand-in for the Giftiz plugin (GiftizBinding), written from its callers MainMenuCanvas and
// PlayerProfile. It keeps the Giftiz button state: a completed mission shows the badge; a click
// opens Giftiz (printed) and clears the badge.
using UnityEngine;

public static class GiftizBinding
{
	public enum GiftizButtonState { none, badge, warning }

	public static GiftizButtonState giftizButtonState = GiftizButtonState.none;

	public static void missionComplete()
	{
		Debug.Log("Giftiz: mission complete");
		giftizButtonState = GiftizButtonState.badge;
	}

	public static void buttonClicked()
	{
		Debug.Log("Giftiz: opened");
		if (giftizButtonState == GiftizButtonState.badge)
			giftizButtonState = GiftizButtonState.none;
	}
}
