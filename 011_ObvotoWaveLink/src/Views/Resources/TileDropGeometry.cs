/*
 * Maps a pointer position to the index where a dragged tile would be inserted among tile
 * rectangles listed in reading order. InsertionIndex first picks the row nearest in y, then the
 * tile in that row nearest in x. It returns that tile's index or the next one, depending on which
 * half the pointer is over.
 */
namespace Obvoto.WaveLink.Views.Resources
{
    public readonly record struct TileBounds(double Left, double Top, double Width, double Height) : IEquatable<TileBounds>
    {
        public double Left { get; init; } = Left;
        public double Top { get; init; } = Top;
        public double Width { get; init; } = Width;
        public double Height { get; init; } = Height;
        public double Right => this.Left + this.Width;
        public double Bottom => this.Top + this.Height;
    }

    public static class TileDropGeometry
    {
        public static int InsertionIndex(IReadOnlyList<TileBounds> tiles, double x, double y)
        {
            // Past the last tile's bottom means append at the end; an empty list also returns
            // Count, which is 0.
            if (tiles.Count == 0 || y > tiles[^1].Bottom) { return tiles.Count; }
            if (y < tiles[0].Top) { return 0; }

            var rowStart = 0;
            var rowEnd = 0;
            var rowDistance = double.PositiveInfinity;
            var next = 0;
            for (var i = 0; i < tiles.Count; i = next)
            {
                next = i + 1;
                // Consecutive tiles whose tops differ by less than half a unit form one row, so
                // the list must be ordered row by row.
                while (next < tiles.Count && SameRow(tiles[next], tiles[i])) { next++; }

                var distance = Distance(y, tiles[i].Top, tiles[i].Bottom);
                // Using >= keeps the earlier row or tile on a tie.
                if (distance >= rowDistance) { continue; }

                rowDistance = distance;
                rowStart = i;
                rowEnd = next;
            }

            var index = rowStart;
            var tileDistance = double.PositiveInfinity;
            for (var i = rowStart; i < rowEnd; i++)
            {
                var distance = Distance(x, tiles[i].Left, tiles[i].Right);
                if (distance >= tileDistance) { continue; }

                tileDistance = distance;
                index = i;
            }

            // For a tile with Left 100 and Width 80, x = 130 is left of the midpoint 140 and
            // returns its index, while x = 150 returns index + 1.
            return x < tiles[index].Left + (tiles[index].Width / 2) ? index : index + 1;
        }

        private static bool SameRow(TileBounds a, TileBounds b)
            => Math.Abs(a.Top - b.Top) < 0.5;

        private static double Distance(double value, double min, double max)
            => value < min ? min - value : value > max ? value - max : 0;
    }
}
