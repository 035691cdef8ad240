// The four sides of a cell, clockwise; GridObject turns a side by adding or subtracting quarter turns.
public enum TubeEndDirection {
	Up,
	Right,
	Down,
	Left
}
