// This file contans all color values used in texture generation along with some color utility functions

using System;
using UnityEngine;

/// <summary>
/// getColor maps each ColorEnum case to one of the static fields below. MaterialGenerator casts
/// every index from 0 up to colorCount - 1 to ColorEnum and passes it here, so each of those
/// indices must match a case.
/// </summary>
public static class ColorSet {
    public const int tubeEndColorCount = 9;
    /// <summary>
    /// colorCount sets both dimensions of MaterialGenerator's material tables and the number of its
    /// init steps, so it has to stay equal to the number of cases getColor handles.
    /// </summary>
    public const int colorCount = 10;

    /// <summary>
    /// These fields are mutable statics, not readonly. getColor returns their current values, so
    /// reassigning one changes every material built after that.
    /// </summary>
    public static Color32 blue = new Color32(0, 0, 0xff, 0xff);
    public static Color32 cyan = new Color32(0, 180, 255, 255);
    public static Color32 green = new Color32(40, 255, 40, 255);
    public static Color32 magenta = new Color32(160, 0, 160, 255);
    public static Color32 orange = new Color32(160, 80, 0, 255);
    public static Color32 red = new Color32(0xff, 0, 0, 0xff);
    public static Color32 yellow = new Color32(0xff, 255, 0, 0xff);

    public static Color32 darkGreen = new Color32(0, 0x64, 0, 0xff);
    public static Color32 rosy = new Color32(0xc8, 0xa0, 0xc8, 0xff);
    
    public static Color32 grey = new Color32(0x50, 0x50, 0x50, 0xff);

    /// <summary>
    /// Any value without a case, such as an integer cast past the named members, throws
    /// ArgumentOutOfRangeException instead of falling back to a default color.
    /// </summary>
    public static Color32 getColor(ColorEnum color) {
        switch (color) {
            case ColorEnum.blue:
                return blue;
            case ColorEnum.cyan:
                return cyan;
            case ColorEnum.green:
                return green;
            case ColorEnum.magenta:
                return magenta;
            case ColorEnum.orange:
                return orange;
            case ColorEnum.red:
                return red;
            case ColorEnum.yellow:
                return yellow;
            case ColorEnum.darkGreen:
                return darkGreen;
            case ColorEnum.rosy:
                return rosy;
            case ColorEnum.grey:
                return grey;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }
}
