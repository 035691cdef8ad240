// The shape of a tube. A saved piece keeps it in the low three bits of its type byte.
public enum TubeTypes {
	Strait,
	Angle,
	TJunction,
	Cross,
	CrossOver,
	DoubleAngle
}
