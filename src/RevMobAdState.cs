// The state of a RevMob ad.
public enum RevMobAdState {
	NotReady,
	Ready,
	Error
}
