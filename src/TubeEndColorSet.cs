// The colour of a tube end, in one byte of two 4-bit colours (ColorEnum values). The low four bits
// hold the end's colour; the high four bits hold the second colour of a multicolour tube, or 15 when
// the tube has one colour. 15 is the unused colour: an end with no tube is 15 in both halves.
public struct TubeEndColorSet {
	public const byte unusedColor = 15;

	private byte colors;

	public TubeEndColorSet(byte packedColors) {
		colors = packedColors;
	}

	public static TubeEndColorSet getUnused() {
		return new TubeEndColorSet((byte)(unusedColor | (unusedColor << 4)));
	}

	public void clear() {
		colors = (byte)(unusedColor | (unusedColor << 4));
	}

	public bool isUnused() {
		return (colors & 0xF) == unusedColor;
	}

	// Two ends can join when both are used and they share a colour.
	public bool isCanBeMatched(TubeEndColorSet other) {
		if(isUnused() || other.isUnused()) {
			return false;
		}
		int c0 = colors & 0xF;
		int c1 = colors >> 4;
		int o0 = other.colors & 0xF;
		int o1 = other.colors >> 4;
		if(c0 == o0 || (o1 != unusedColor && c0 == o1)) {
			return true;
		}
		return c1 != unusedColor && (c1 == o0 || c1 == o1);
	}

	public static explicit operator byte(TubeEndColorSet colorSet) {
		return colorSet.colors;
	}

	public static bool operator ==(TubeEndColorSet a, TubeEndColorSet b) {
		return a.colors == b.colors;
	}

	public static bool operator !=(TubeEndColorSet a, TubeEndColorSet b) {
		return a.colors != b.colors;
	}

	public override bool Equals(object obj) {
		return obj is TubeEndColorSet && ((TubeEndColorSet)obj).colors == colors;
	}

	public override int GetHashCode() {
		return colors;
	}
}
