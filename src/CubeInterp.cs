// Smooth cubic easing of a parameter in 0..1.
public static class CubeInterp {
	// 0 gives 0, 1 gives 1, with zero slope at both ends: 3t^2 - 2t^3.
	public static float getFloat(float t) {
		return t * t * (3f - 2f * t);
	}
}
