namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>
/// X and Y are the top-left corner in image pixels. The square always has equal width and height.
/// </summary>
public readonly record struct CropSquare(double X, double Y, double Size)
{
    public double Right => X + Size;
    public double Bottom => Y + Size;
    public double CenterX => X + Size / 2;
    public double CenterY => Y + Size / 2;
}
