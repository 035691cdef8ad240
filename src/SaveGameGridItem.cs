///
/// Struct with no heap allocation to save memory when saving game. 
/// 
public struct SaveGameGridItem {
    public byte x, y, angle, type, upColor, rightColor, downColor, leftColor, stateChangeCountdown;

    public SaveGameGridItem(GridObject tubeElement)
    {
        x = (byte) tubeElement.gridX;
        y = (byte) tubeElement.gridY;
        angle = (byte) tubeElement.getRotationAngle();
        // type packs tubeType into the low three bits and objectType above them; for example,
        // tubeType 2 with objectType 5 gives 2 + (5 << 3) = 42.
        type = (byte) ((byte) tubeElement.tubeType + ((byte) tubeElement.objectType << 3));
        upColor = (byte) tubeElement.upColor;
        rightColor = (byte) tubeElement.rightColor;
        downColor = (byte) tubeElement.downColor;
        leftColor = (byte) tubeElement.leftColor;
        stateChangeCountdown = tubeElement.stateChangeCountdown;
    }

    public bool isColorsAndAngleUsed()
    {
        // Shifting the packed type byte right by three recovers objectType.
        GridObjectTypes objType = (GridObjectTypes) (type >> 3);
        // Colors and angle are not used for the four stone and spiked-sphere kinds listed here,
        // including the kinds that are turning into something.
        return objType != GridObjectTypes.Stone
            && objType != GridObjectTypes.SpikedSphere
            && objType != GridObjectTypes.TurningToSomeThingStone
            && objType != GridObjectTypes.TurningToSomeThingSpikedSphere;
    }

    public bool isStateChangeCountdownUsed()
    {
        // The countdown decision is left to GridObject, using the same unpacked objectType.
        return GridObject.isStateChangeCountdownUsed((GridObjectTypes) (type >> 3));
    }
};
