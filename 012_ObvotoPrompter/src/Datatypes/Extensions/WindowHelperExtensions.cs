/*
 * Converts between the double-based WinRT Point, Size and Rect types and the integer PointInt32
 * and SizeInt32 types.
 */
using Windows.Foundation;
using Windows.Graphics;

namespace Obvoto.Prompter.Datatypes.Extensions;

internal static class WindowHelperExtensions
{
    extension(Rect rect)
    {
        public Point TopLeft => new(rect.Left, rect.Top);
    }

    public static Point ToPoint(this PointInt32 point) => new(point.X, point.Y);

    public static Size ToSize(this SizeInt32 size) => new(size.Width, size.Height);

    public static Size ToSize(this Rect rect) => new(rect.Width, rect.Height);

    /// <summary>
    /// Convert.ToInt32 rounds to even, so 2.5 becomes 2 and 3.5 becomes 4, and throws
    /// OverflowException outside the Int32 range.
    /// </summary>
    public static PointInt32 ToPointInt32(this Point point) => new(Convert.ToInt32(point.X), Convert.ToInt32(point.Y));

    public static SizeInt32 ToSizeInt32(this Size size) => new(Convert.ToInt32(size.Width), Convert.ToInt32(size.Height));
}
