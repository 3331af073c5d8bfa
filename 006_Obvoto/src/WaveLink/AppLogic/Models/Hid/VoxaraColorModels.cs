/*
 * Immutable value types for device color settings, effect direction and speed, and a two-part
 * version. As record structs, they compare by value.
 */
namespace Obvoto.WaveLink.AppLogic.Models.Hid;

public readonly record struct VoxaraTwoColorSettings(VoxaraRgb Color1, VoxaraRgb Color2, bool UseRandomColor);

public readonly record struct VoxaraSingleColorSettings(VoxaraRgb Rgb1, VoxaraRgb Rgb2, VoxaraRgb Rgb3, VoxaraRgb Rgb4, VoxaraRgb Rgb5, VoxaraRgb Rgb6, byte DisplayMode);

public readonly record struct VoxaraDemoColorSettings(VoxaraRgb Color1, VoxaraRgb Color2, VoxaraRgb Color3, VoxaraRgb Color4);

public readonly record struct VoxaraTopRgbColorSettings(VoxaraRgb MuteColor, VoxaraRgb UnmuteColor, bool IsOn);

public readonly record struct VoxaraExtraColorData(byte Direction, byte Speed);

public readonly record struct VoxaraVersion(byte Major, byte Minor)
{
    public override string ToString()
    {
        // Neither part is padded, so Major 1 and Minor 12 give "V1.12", and Minor 2 gives "V1.2".
        return $"V{Major}.{Minor}";
    }
}
