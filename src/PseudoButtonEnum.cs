// What a pseudo button on the game screen does (PseudoButton.value, CycleDeletionGame.pseudoButtonPressed).
public enum PseudoButtonEnum {
	Pause,
	TurnClockwise,
	TurnCounterClockwise,
	OK,
	ViewBackgroundImage,
	ShowBackgroundGallery,
	HideBackgroundGallery,
	NextGalleryImage,
	PrevGalleryImage
}
