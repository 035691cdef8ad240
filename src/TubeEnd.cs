/// <summary>
/// Pairs a tube end's color set with a bit mask of its links. Bits 1 to 128 mark the eight long and
/// diagonal directions, going clockwise from up. Bits 256 to 2048 mark the four short links, which
/// is why the mask needs a short.
/// </summary>
public struct TubeEnd {
    public TubeEndColorSet colorSet;
    public short connectionMask;

    public TubeEnd(TubeEndColorSet c, byte mask) {
        colorSet = c;
        connectionMask = mask;
    }

    public void clear() {
        colorSet.clear();
        connectionMask = 0;
    }

    public const short linkUpLong = 1;
    public const short linkUpRight = 2;
    public const short linkRightLong = 4;
    public const short linkDownRight = 8;
    public const short linkDownLong = 16;
    public const short linkDownLeft = 32;
    public const short linkLeftLong = 64;
    public const short linkUpLeft = 128;

    public const short linkUpShort = 256;
    public const short linkRightShort = 512;
    public const short linkDownShort = 1024;
    public const short linkLeftShort = 2048;
}
