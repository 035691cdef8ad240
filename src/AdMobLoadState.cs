// The load state of an AdMob banner or interstitial.
public enum AdMobLoadState {
	undefined,
	successfullyLoaded,
	noFill,
	failedToLoad
}
