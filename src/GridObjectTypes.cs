// The kind of a piece on the puzzle grid. A saved piece keeps it in the bits above the low three
// bits of its type byte (SaveGameGridItem), so there may be at most 32 kinds; Count stays last.
public enum GridObjectTypes {
	Tube,
	Strait,
	FixedTube,
	RotationTube,
	ExplosiveTube,
	ElectricTube,
	MulticolorTube,
	ColorSwitchTube,
	GiftTube,
	CrossTubeWithStoneDestroyer,
	CrossTubeWithSpikedSphereDestroyer,
	Stone,
	SpikedSphere,
	TurningToFixedOrRotativeTube,
	TurningToStoneTube,
	TurningToSpikedSphereTube,
	TurningToSomeThingStone,
	TurningToSomeThingSpikedSphere,
	TurningToSomeThingTube,
	TmpGiftBox,
	TmpStoneDestroyer,
	TmpSpikedSphereDestroyer,
	Count
}
