using System;
using System.Drawing;

namespace Windows.Win32.Foundation;

/// <summary>A rectangle by its edges; right and bottom are exclusive, so width = right - left.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public partial struct RECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;

    public RECT(int left, int top, int right, int bottom)
    {
        this.left = left;
        this.top = top;
        this.right = right;
        this.bottom = bottom;
    }

    public RECT(Rectangle value)
        : this(value.Left, value.Top, value.Right, value.Bottom)
    {
    }

    /// <summary>
    /// unchecked keeps the edge sum from throwing in a checked build; past int.MaxValue it wraps
    /// negative.
    /// </summary>
    public RECT(Point location, Size size)
        : this(location.X, location.Y, unchecked(location.X + size.Width), unchecked(location.Y + size.Height))
    {
    }

    public static RECT FromXYWH(int x, int y, int width, int height) => new RECT(x, y, unchecked(x + width), unchecked(y + height));

    /// <summary>
    /// Goes negative when right is left of left; use IsEmpty to test for a usable area.
    /// </summary>
    public readonly int Width => unchecked(this.right - this.left);

    public readonly int Height => unchecked(this.bottom - this.top);

    /// <summary>
    /// True for zero or negative width or height, e.g. (10, 10, 10, 50) is empty.
    /// </summary>
    public readonly bool IsEmpty => this.left >= this.right || this.top >= this.bottom;

    public readonly int X => this.left;

    public readonly int Y => this.top;

    public readonly Size Size => new Size(this.Width, this.Height);

    /// <summary>
    /// Built from Width and Height because Rectangle stores a size, not the right and bottom edges.
    /// </summary>
    public static implicit operator Rectangle(RECT value) => new Rectangle(value.left, value.top, value.Width, value.Height);

    public static implicit operator RectangleF(RECT value) => new RectangleF(value.left, value.top, value.Width, value.Height);

    public static implicit operator RECT(Rectangle value) => new RECT(value);
}
