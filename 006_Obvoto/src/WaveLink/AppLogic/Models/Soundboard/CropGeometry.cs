using System;

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard;

/// <summary>
/// Pure math for the soundboard-button image crop tool, with no platform
/// dependencies.
/// </summary>
public static class CropGeometry
{
    /// <summary>
    /// The smallest crop is 10% of the shorter side. For example, a 400×300 image has a minimum of
    /// 30 px and a maximum of 300 px.
    /// </summary>
    public const double MinSizeFraction = 0.10;
    public const double KeyboardStepFraction = 0.02;
    public const double KeyboardLargeStepFraction = 0.10;

    public static double ShorterSide(double imageWidth, double imageHeight)
        => Math.Min(imageWidth, imageHeight);

    public static double MinSize(double imageWidth, double imageHeight)
        => ShorterSide(imageWidth, imageHeight) * MinSizeFraction;

    public static double MaxSize(double imageWidth, double imageHeight)
        => ShorterSide(imageWidth, imageHeight);

    /// <summary>
    /// Centred square covering the shorter side of the image.
    /// </summary>
    public static CropSquare Initial(double imageWidth, double imageHeight)
    {
        double size = ShorterSide(imageWidth, imageHeight);
        // Centres along the longer axis only. For example, 400×300 gives x=50, y=0, size=300.
        double x = (imageWidth - size) / 2;
        double y = (imageHeight - size) / 2;
        return new CropSquare(x, y, size);
    }

    /// <summary>
    /// Clamps size into [minSize, maxSize] and positions the square
    /// so it stays inside the image bounds.
    /// </summary>
    public static CropSquare Clamp(
        CropSquare square,
        double imageWidth,
        double imageHeight)
    {
        // Size is clamped before position so the position bounds use the final size.
        double size = Math.Clamp(
            square.Size,
            MinSize(imageWidth, imageHeight),
            MaxSize(imageWidth, imageHeight));

        double x = Math.Clamp(
            square.X,
            0,
            Math.Max(0, imageWidth - size));
        double y = Math.Clamp(
            square.Y,
            0,
            Math.Max(0, imageHeight - size));

        return new CropSquare(x, y, size);
    }

    public static CropSquare Move(
        CropSquare square,
        double dx,
        double dy,
        double imageWidth,
        double imageHeight)
    {
        return Clamp(
            square with { X = square.X + dx, Y = square.Y + dy },
            imageWidth,
            imageHeight);
    }

    public static CropSquare ResizeAroundCentre(
        CropSquare square,
        double delta,
        double imageWidth,
        double imageHeight)
    {
        // Clamped here so the centre offset uses the final size. The Clamp below may still shift
        // the square off its old centre near an edge.
        double size = Math.Clamp(
            square.Size + delta,
            MinSize(imageWidth, imageHeight),
            MaxSize(imageWidth, imageHeight));

        return Clamp(
            new CropSquare(
                square.CenterX - size / 2,
                square.CenterY - size / 2,
                size),
            imageWidth,
            imageHeight);
    }

    /// <summary>
    /// Resizes the square by dragging one of its handles. The handle's
    /// opposite edge (or corner, for the four corner handles) stays fixed;
    /// the dragged edge tracks the pointer. The resulting square is a
    /// square — corner handles use the dominant pointer-distance as the
    /// new size — and is still shrunk to fit inside image bounds with the
    /// anchor as the fixed point.
    /// </summary>
    public static CropSquare ResizeFromHandle(
        CropSquare square,
        CropHandle handle,
        double pointerX,
        double pointerY,
        double imageWidth,
        double imageHeight)
    {
        double minSize = MinSize(imageWidth, imageHeight);

        switch (handle)
        {
            case CropHandle.TopLeft:
            case CropHandle.TopRight:
            case CropHandle.BottomRight:
            case CropHandle.BottomLeft:
            {
                bool movingLeft = handle is CropHandle.TopLeft or CropHandle.BottomLeft;
                bool movingTop = handle is CropHandle.TopLeft or CropHandle.TopRight;

                double fixedX = movingLeft ? square.Right : square.X;
                double fixedY = movingTop ? square.Bottom : square.Y;

                // Dragging past the fixed corner gives a negative distance, which the clamp below
                // raises to minSize. The square never flips across the anchor.
                double widthFromPointer = movingLeft ? fixedX - pointerX : pointerX - fixedX;
                double heightFromPointer = movingTop ? fixedY - pointerY : pointerY - fixedY;

                // The larger axis distance wins, so a diagonal drag follows whichever direction
                // moved further.
                double newSize = Math.Max(widthFromPointer, heightFromPointer);
                double roomX = movingLeft ? fixedX : imageWidth - fixedX;
                double roomY = movingTop ? fixedY : imageHeight - fixedY;

                newSize = Math.Clamp(
                    newSize,
                    minSize,
                    Math.Max(minSize, Math.Min(roomX, roomY)));

                double newX = movingLeft ? fixedX - newSize : fixedX;
                double newY = movingTop ? fixedY - newSize : fixedY;

                return Clamp(
                    new CropSquare(newX, newY, newSize),
                    imageWidth,
                    imageHeight);
            }

            case CropHandle.Right:
            case CropHandle.Left:
            {
                bool isLeft = handle == CropHandle.Left;
                double centreY = square.CenterY;

                double fixedX = isLeft ? square.Right : square.X;
                double widthFromPointer = isLeft ? fixedX - pointerX : pointerX - fixedX;
                double roomX = isLeft ? fixedX : imageWidth - fixedX;
                // The square grows about its vertical centre, so the height is capped to twice the
                // distance from the centre to the nearer top or bottom edge.
                double maxFittingHeight = 2 * Math.Min(centreY, imageHeight - centreY);

                widthFromPointer = Math.Clamp(
                    widthFromPointer,
                    minSize,
                    Math.Max(minSize, Math.Min(roomX, maxFittingHeight)));

                double newSize = widthFromPointer;
                double newX = isLeft ? fixedX - newSize : fixedX;
                double newY = centreY - newSize / 2;

                return Clamp(new CropSquare(newX, newY, newSize), imageWidth, imageHeight);
            }

            case CropHandle.Top:
            case CropHandle.Bottom:
            {
                bool isTop = handle == CropHandle.Top;
                double centreX = square.CenterX;

                double fixedY = isTop ? square.Bottom : square.Y;
                double heightFromPointer = isTop ? fixedY - pointerY : pointerY - fixedY;
                double roomY = isTop ? fixedY : imageHeight - fixedY;
                // Same as the side handles, but on the horizontal axis: the width is capped to
                // twice the distance from the centre to the nearer side.
                double maxFittingWidth = 2 * Math.Min(centreX, imageWidth - centreX);

                heightFromPointer = Math.Clamp(
                    heightFromPointer,
                    minSize,
                    Math.Max(minSize, Math.Min(maxFittingWidth, roomY)));

                double newSize = heightFromPointer;
                double newX = centreX - newSize / 2;
                double newY = isTop ? fixedY - newSize : fixedY;

                return Clamp(new CropSquare(newX, newY, newSize), imageWidth, imageHeight);
            }

            // Inside and None do not resize, so the square is returned unchanged.
            default:
                return square;
        }
    }

    /// <summary>
    /// Determines which resize handle the given point (in image-pixel
    /// coordinates) is over, given the square and a click tolerance.
    /// Corners win over edges, edges win over the inside.
    /// </summary>
    public static CropHandle HitTest(
        CropSquare square,
        double pointX,
        double pointY,
        double tolerance)
    {
        bool Near(double x, double y)
            => Math.Abs(pointX - x) <= tolerance && Math.Abs(pointY - y) <= tolerance;

        double centreX = square.CenterX;
        double centreY = square.CenterY;

        // The corners are checked first. With a large tolerance on a small square, a corner still
        // takes priority over the overlapping edge midpoints.
        if (Near(square.X, square.Y))
            return CropHandle.TopLeft;
        if (Near(square.Right, square.Y))
            return CropHandle.TopRight;
        if (Near(square.Right, square.Bottom))
            return CropHandle.BottomRight;
        if (Near(square.X, square.Bottom))
            return CropHandle.BottomLeft;

        if (Near(centreX, square.Y))
            return CropHandle.Top;
        if (Near(square.Right, centreY))
            return CropHandle.Right;
        if (Near(centreX, square.Bottom))
            return CropHandle.Bottom;
        if (Near(square.X, centreY))
            return CropHandle.Left;

        bool insideX = pointX >= square.X && pointX <= square.Right;
        bool insideY = pointY >= square.Y && pointY <= square.Bottom;
        return insideX && insideY ? CropHandle.Inside : CropHandle.None;
    }
}
