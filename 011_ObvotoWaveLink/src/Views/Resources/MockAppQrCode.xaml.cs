using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// Draws a believable fake QR code: random ~50% module fill with fixed position detection
/// patterns in three corners.
/// </summary>
public sealed partial class MockAppQrCode : UserControl 
{
    /// <summary>
    /// Number of modules per QR code side.
    /// </summary>
    private const int ModuleCount = 25;

    /// <summary>
    /// Square render surface dimension in device-independent pixels.
    /// </summary>
    private const double CanvasSize = 128;

    /// <summary>
    /// Initializes a new instance of the <see cref="MockAppQrCode"/> class.
    /// </summary>
    public MockAppQrCode() => this.InitializeComponent();

    /// <summary>
    /// Rebuilds the mock module grid. Called on <see cref="FrameworkElement.Loaded"/>.
    /// </summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Loaded can fire again after the control is unloaded and reloaded, so the old modules are
        // cleared first to avoid stacking duplicates.
        this.QrCanvas.Children.Clear();

        // 128 / 25 gives 5.12 DIPs per module; positions are fractional, which is why rectangles
        // overlap slightly below.
        var moduleSize = CanvasSize / ModuleCount;
        var grid = BuildMockMatrix();
        // One brush is shared by every module rectangle instead of allocating one per cell.
        var brush = new SolidColorBrush(Microsoft.UI.Colors.Black);

        for (var y = 0; y < ModuleCount; y++)
        {
            for (var x = 0; x < ModuleCount; x++)
            {
                // The grid is indexed [column, row]; only dark modules get a rectangle, light ones
                // are left as empty canvas.
                if (!grid[x, y])
                {
                    continue;
                }

                // 0.5 px overlap hides anti-aliasing seams between adjacent modules.
                var rect = new Rectangle
                {
                    Width = moduleSize + 0.5,
                    Height = moduleSize + 0.5,
                    Fill = brush
                };

                // With the 0.5 overlap, the last module in a row ends at 24 * 5.12 + 5.62 = 128.5,
                // half a pixel past the canvas edge.
                Canvas.SetLeft(rect, x * moduleSize);
                Canvas.SetTop(rect, y * moduleSize);
                this.QrCanvas.Children.Add(rect);
            }
        }
    }

    /// <summary>
    /// Builds a fake QR module grid. Deterministic seed so the code looks identical every time
    /// it is drawn.
    /// </summary>
    /// <returns>A 25x25 module grid that contains the three finder patterns and random fill.</returns>
    private static bool[,] BuildMockMatrix()
    {
        var grid = new bool[ModuleCount, ModuleCount];

        // Finders sit at top-left, top-right and bottom-left; the bottom-right corner stays random
        // fill.
        AddFinderPattern(grid, 0, 0);
        // ModuleCount - 7 = 18, so the 7x7 finder covers columns 18 to 24 and ends on the last
        // column.
        AddFinderPattern(grid, ModuleCount - 7, 0);
        AddFinderPattern(grid, 0, ModuleCount - 7);

        // The fixed seed makes the sequence, and therefore the pattern, identical on every load.
        var random = new Random(359008);

        for (var y = 0; y < ModuleCount; y++)
        {
            for (var x = 0; x < ModuleCount; x++)
            {
                // Skipping the 8x8 corners keeps the stamped finders intact and keeps their
                // separator row and column light.
                if (IsReservedForFinder(x, y))
                {
                    continue;
                }

                // The random draw happens only for non-reserved cells, so changing the reserved
                // region changes the whole pattern.
                grid[x, y] = random.NextDouble() < 0.5;
            }
        }

        return grid;
    }

    /// <summary>
    /// 8x8 finder region per corner: 7x7 frame + 1-module separator that stays light.
    /// </summary>
    /// <param name="x">Module column.</param>
    /// <param name="y">Module row.</param>
    /// <returns><see langword="true"/> if the cell is inside any of the three finder corners.</returns>
    private static bool IsReservedForFinder(int x, int y)
        => IsInBox(x, y, 0, 0, 8, 8)
           || IsInBox(x, y, ModuleCount - 8, 0, 8, 8)
           || IsInBox(x, y, 0, ModuleCount - 8, 8, 8);

    /// <summary>
    /// Inclusive-left, exclusive-right bounds helper.
    /// </summary>
    /// <param name="x">Module column.</param>
    /// <param name="y">Module row.</param>
    /// <param name="left">Bounding box left.</param>
    /// <param name="top">Bounding box top.</param>
    /// <param name="width">Bounding box width.</param>
    /// <param name="height">Bounding box height.</param>
    /// <returns><see langword="true"/> if the cell sits inside the bounding box.</returns>
    private static bool IsInBox(int x, int y, int left, int top, int width, int height)
        => x >= left && x < left + width && y >= top && y < top + height;

    /// <summary>
    /// Stamps a 7x7 finder pattern onto the grid: solid outer ring, light ring at offset 1, solid 3x3 core.
    /// </summary>
    /// <param name="grid">Grid to modify.</param>
    /// <param name="left">Finder left edge column.</param>
    /// <param name="top">Finder top edge row.</param>
    private static void AddFinderPattern(bool[,] grid, int left, int top)
    {
        for (var dy = 0; dy < 7; dy++)
        {
            for (var dx = 0; dx < 7; dx++)
            {
                // Offsets 0 and 6 form the outer ring; offset 1 and 5 stay light, giving the gap
                // between ring and core.
                var ring = dx == 0 || dx == 6 || dy == 0 || dy == 6;
                var core = dx >= 2 && dx <= 4 && dy >= 2 && dy <= 4;
                grid[left + dx, top + dy] = ring || core;
            }
        }
    }
}
