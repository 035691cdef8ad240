// What happens to a piece after its closed cycles are found. NoDeletion is 0: the grid's table of
// modes is cleared with Array.Clear. The Replace modes keep one tube of a crossover or double angle:
// the digit is the quarter turns of the tube that remains, the rest names the ends it keeps.
public enum TubeElementDeletionMode {
	NoDeletion,
	FullDeletion,
	ReplaceByStrait0ColorsFromHor,
	ReplaceByStrait0ColorsFromVer,
	ReplaceByStrait1ColorsFromHor,
	ReplaceByStrait1ColorsFromVer,
	ReplaceByStrait2ColorsFromHor,
	ReplaceByStrait2ColorsFromVer,
	ReplaceByStrait3ColorsFromHor,
	ReplaceByStrait3ColorsFromVer,
	ReplaceByAngle0ColorsFromUpRight,
	ReplaceByAngle0ColorsFromDownLeft,
	ReplaceByAngle1ColorsFromUpRight,
	ReplaceByAngle1ColorsFromDownLeft,
	ReplaceByAngle2ColorsFromUpRight,
	ReplaceByAngle2ColorsFromDownLeft,
	ReplaceByAngle3ColorsFromUpRight,
	ReplaceByAngle3ColorsFromDownLeft
}
