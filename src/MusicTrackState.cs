// A music track: switched off by the player, playing in the list, or locked until the score unlocks it.
public enum MusicTrackState {
	Disabled,
	Enabled,
	Locked
}
