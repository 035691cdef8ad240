// The colours of ColorSet, in its order: the first ColorSet.tubeEndColorCount are tube-end colours.
public enum ColorEnum {
	blue,
	cyan,
	green,
	magenta,
	orange,
	red,
	yellow,
	darkGreen,
	rosy,
	grey
}
