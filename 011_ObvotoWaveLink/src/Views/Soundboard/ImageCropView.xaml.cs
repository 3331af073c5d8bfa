/*
 * Square image-crop editor: it shows an image scaled to the host width and lets the user move or
 * resize a square selection kept in image pixels, by mouse or keyboard. Load stores the pixel size
 * and an initial selection, then LayoutStage works out the display size and scale. Redraw maps the
 * selection into stage coordinates to place the dim panels, border, thirds grid, handles and
 * preview. A pointer press hit-tests through CropGeometry and captures the pointer; later moves or
 * keys feed CropGeometry.Move or a resize call through SetSelection, which redraws only when the
 * square changes.
 */
using System;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.Services;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.System;
using Windows.UI.Core;

namespace Obvoto.WaveLink.Views.Soundboard;

internal sealed partial class ImageCropView : UserControl {
	/// <summary>
	/// Margin around the image on the stage, so handles centred on an edge of the image (reaching
	/// HandleSize / 2 = 5 beyond it) still fall inside the canvas.
	/// </summary>
	private const double Overhang = 8;
	private const double HandleSize = 10;
	/// <summary>
	/// In display units; it is divided by _scale before hit-testing, so the grab zone stays the
	/// same on screen at any zoom.
	/// </summary>
	private const double GrabTolerance = 10;
	/// <summary>
	/// Display size that the selected square fills in the preview.
	/// </summary>
	private const double PreviewSize = 128;

	private int _pixelWidth;
	private int _pixelHeight;
	private double _displayWidth;
	private double _displayHeight;
	/// <summary>
	/// Display units per image pixel; LayoutStage sets it from _displayWidth / _pixelWidth.
	/// </summary>
	private double _scale = 1;
	/// <summary>
	/// Host width of the last layout; Load resets it to 0 so the next LayoutStage is not skipped.
	/// </summary>
	private double _lastColumnWidth;

	/// <summary>
	/// Handle being dragged; None means no drag is active, and pointer moves then only update the
	/// cursor.
	/// </summary>
	private CropHandle _activeHandle;
	/// <summary>
	/// Pointer position relative to the selection's top-left at press time, in image pixels, so a
	/// moved square keeps the grabbed point under the pointer instead of jumping.
	/// </summary>
	private double _grabOffsetX;
	private double _grabOffsetY;

	public ImageCropView() {
		this.InitializeComponent();
		this.Stage.PointerPressed += this.OnStagePointerPressed;
		this.Stage.PointerMoved += this.OnStagePointerMoved;
		this.Stage.PointerReleased += this.OnStagePointerReleased;
		// Losing capture ends the drag the same way a release does.
		this.Stage.PointerCaptureLost += this.OnStagePointerReleased;
		this.KeyDown += this.OnKeyDown;
		// Stage children and preview stay collapsed until an image is loaded.
		this.SetAllVisible(false);
	}

	public CropSquare Selection { get; private set; }

	public bool IsImageLoaded { get; private set; }

	public void Load(CropSourceImage image, string soundName) {
		this._pixelWidth = image.PixelWidth;
		this._pixelHeight = image.PixelHeight;
		this.StageImage.Source = image.Image;
		this.PreviewImage.Source = image.Image;
		this.PreviewName.Text = string.IsNullOrWhiteSpace(soundName) ? LocalizedString.Get("Soundboard_Crop_UntitledSound") : soundName;
		this.Selection = CropGeometry.Initial(this._pixelWidth, this._pixelHeight);
		this.IsImageLoaded = true;
		this.SetAllVisible(true);
		this._lastColumnWidth = 0;
		this.LayoutStage();
	}

	public void Clear() {
		this.IsImageLoaded = false;
		this.StageImage.Source = null;
		this.PreviewImage.Source = null;
		this.SetAllVisible(false);
	}

	private void OnStageHostSizeChanged(object sender, SizeChangedEventArgs e) => this.LayoutStage();

	private void LayoutStage() {
		var available = this.StageHost.ActualWidth;
		if (!this.IsImageLoaded || available <= 0 || this._pixelWidth <= 0 || this._pixelHeight <= 0) {
			return;
		}

		// A change under half a unit does not trigger a new layout.
		if (Math.Abs(available - this._lastColumnWidth) < 0.5) {
			return;
		}

		this._lastColumnWidth = available;
		// The longer side fills the available width: 1000x500 pixels with 400 available gives
		// 400x200 and scale 0.4; 500x1000 gives 200x400, also scale 0.4.
		if (this._pixelWidth >= this._pixelHeight) {
			this._displayWidth = available;
			this._displayHeight = available * this._pixelHeight / this._pixelWidth;
		} else {
			this._displayHeight = available;
			this._displayWidth = available * this._pixelWidth / this._pixelHeight;
		}

		this._scale = this._displayWidth / this._pixelWidth;
		// The stage is enlarged by Overhang on each side and the image is offset by it.
		this.Stage.Width = this._displayWidth + Overhang * 2;
		this.Stage.Height = this._displayHeight + Overhang * 2;
		this.StageImage.Width = this._displayWidth;
		this.StageImage.Height = this._displayHeight;
		Canvas.SetLeft(this.StageImage, Overhang);
		Canvas.SetTop(this.StageImage, Overhang);
		this.Redraw();
	}

	private void Redraw() {
		if (!this.IsImageLoaded || this._scale <= 0) {
			return;
		}

		var imageLeft = Overhang;
		var imageTop = Overhang;
		var imageRight = Overhang + this._displayWidth;
		var imageBottom = Overhang + this._displayHeight;

		var selX = imageLeft + this.Selection.X * this._scale;
		var selY = imageTop + this.Selection.Y * this._scale;
		var selSize = this.Selection.Size * this._scale;
		var selRight = selX + selSize;
		var selBottom = selY + selSize;

		// The top and bottom panels span the full image width and the left and right panels only
		// the selection's height, so together they cover the image outside the square. Place
		// clamps negative sizes to 0 when the square touches an edge.
		Place(this.DimTop, imageLeft, imageTop, this._displayWidth, selY - imageTop);
		Place(this.DimBottom, imageLeft, selBottom, this._displayWidth, imageBottom - selBottom);
		Place(this.DimLeft, imageLeft, selY, selX - imageLeft, selSize);
		Place(this.DimRight, selRight, selY, imageRight - selRight, selSize);
		Place(this.SelectionBorder, selX, selY, selSize, selSize);

		// Lines at one third and two thirds of the square.
		PlaceLine(this.GridV1, selX + selSize / 3, selY, selX + selSize / 3, selBottom);
		PlaceLine(this.GridV2, selX + 2 * selSize / 3, selY, selX + 2 * selSize / 3, selBottom);
		PlaceLine(this.GridH1, selX, selY + selSize / 3, selRight, selY + selSize / 3);
		PlaceLine(this.GridH2, selX, selY + 2 * selSize / 3, selRight, selY + 2 * selSize / 3);

		var midX = selX + selSize / 2;
		var midY = selY + selSize / 2;
		// Eight handles centred on the corners and edge midpoints.
		PlaceHandle(this.HandleTopLeft, selX, selY);
		PlaceHandle(this.HandleTop, midX, selY);
		PlaceHandle(this.HandleTopRight, selRight, selY);
		PlaceHandle(this.HandleRight, selRight, midY);
		PlaceHandle(this.HandleBottomRight, selRight, selBottom);
		PlaceHandle(this.HandleBottom, midX, selBottom);
		PlaceHandle(this.HandleBottomLeft, selX, selBottom);
		PlaceHandle(this.HandleLeft, selX, midY);

		// Scales the whole image so the selected square spans PreviewSize and shifts it so the
		// square's top-left sits at the origin: Size 256 gives scale 0.5, and X 100 gives left
		// -50.
		var previewScale = PreviewSize / this.Selection.Size;
		this.PreviewImage.Width = this._pixelWidth * previewScale;
		this.PreviewImage.Height = this._pixelHeight * previewScale;
		Canvas.SetLeft(this.PreviewImage, -this.Selection.X * previewScale);
		Canvas.SetTop(this.PreviewImage, -this.Selection.Y * previewScale);
	}

	private static void Place(FrameworkElement element, double x, double y, double width, double height) {
		Canvas.SetLeft(element, x);
		Canvas.SetTop(element, y);
		element.Width = Math.Max(0, width);
		element.Height = Math.Max(0, height);
	}

	private static void PlaceLine(Line line, double x1, double y1, double x2, double y2) {
		line.X1 = x1;
		line.Y1 = y1;
		line.X2 = x2;
		line.Y2 = y2;
	}

	private static void PlaceHandle(Ellipse handle, double centerX, double centerY) {
		// Shifts by half the handle size so the ellipse is centred on the point.
		Canvas.SetLeft(handle, centerX - HandleSize / 2);
		Canvas.SetTop(handle, centerY - HandleSize / 2);
	}

	private void SetAllVisible(bool visible) {
		var visibility = visible ? Visibility.Visible : Visibility.Collapsed;
		foreach (var child in this.Stage.Children) {
			child.Visibility = visibility;
		}

		this.PreviewImage.Visibility = visibility;
	}

	private void SetSelection(CropSquare square) {
		// Clamped or no-op changes, such as pushing the square against an edge, skip the redraw.
		if (square == this.Selection) {
			return;
		}

		this.Selection = square;
		this.Redraw();
	}

	/// <summary>
	/// Removes the Overhang margin and divides by the scale: with scale 0.4, stage x 48 becomes (48
	/// - 8) / 0.4 = 100 pixels.
	/// </summary>
	private (double X, double Y) ToImage(Windows.Foundation.Point stagePoint) => ((stagePoint.X - Overhang) / this._scale, (stagePoint.Y - Overhang) / this._scale);

	private void OnStagePointerPressed(object sender, PointerRoutedEventArgs e) {
		if (!this.IsImageLoaded) {
			return;
		}

		var point = e.GetCurrentPoint(this.Stage);
		// Only the left button starts a drag.
		if (!point.Properties.IsLeftButtonPressed) {
			return;
		}

		var (imageX, imageY) = this.ToImage(point.Position);
		// None means the press missed both the square and its handles.
		var handle = CropGeometry.HitTest(this.Selection, imageX, imageY, GrabTolerance / this._scale);
		if (handle == CropHandle.None) {
			return;
		}

		this._activeHandle = handle;
		this._grabOffsetX = imageX - this.Selection.X;
		this._grabOffsetY = imageY - this.Selection.Y;
		// Takes focus so arrow and plus/minus keys reach OnKeyDown after a click.
		this.Focus(FocusState.Programmatic);
		// With the pointer captured, moves and the release keep arriving when the pointer leaves
		// the stage.
		this.Stage.CapturePointer(e.Pointer);
		e.Handled = true;
	}

	private void OnStagePointerMoved(object sender, PointerRoutedEventArgs e) {
		if (!this.IsImageLoaded) {
			return;
		}

		var (imageX, imageY) = this.ToImage(e.GetCurrentPoint(this.Stage).Position);
		if (this._activeHandle == CropHandle.None) {
			// While hovering, the cursor shows what a press at this point would grab.
			this.ProtectedCursor = InputSystemCursor.Create(CursorFor(CropGeometry.HitTest(this.Selection, imageX, imageY, GrabTolerance / this._scale)));
			return;
		}

		if (this._activeHandle == CropHandle.Inside) {
			// Target top-left (pointer minus grab offset) less the current position, passed as a
			// delta that Move applies within the image bounds.
			var dx = imageX - this._grabOffsetX - this.Selection.X;
			var dy = imageY - this._grabOffsetY - this.Selection.Y;
			this.SetSelection(CropGeometry.Move(this.Selection, dx, dy, this._pixelWidth, this._pixelHeight));
		} else {
			// Handle resizes get the pointer's absolute image coordinates rather than a delta.
			this.SetSelection(CropGeometry.ResizeFromHandle(this.Selection, this._activeHandle, imageX, imageY, this._pixelWidth, this._pixelHeight));
		}

		e.Handled = true;
	}

	private void OnStagePointerReleased(object sender, PointerRoutedEventArgs e) {
		if (this._activeHandle == CropHandle.None) {
			return;
		}

		this._activeHandle = CropHandle.None;
		this.Stage.ReleasePointerCaptures();
	}

	/// <summary>
	/// None and any unlisted handle fall back to the arrow cursor.
	/// </summary>
	private static InputSystemCursorShape CursorFor(CropHandle handle) => handle switch {
		CropHandle.Inside => InputSystemCursorShape.SizeAll,
		CropHandle.Top or CropHandle.Bottom => InputSystemCursorShape.SizeNorthSouth,
		CropHandle.Left or CropHandle.Right => InputSystemCursorShape.SizeWestEast,
		CropHandle.TopLeft or CropHandle.BottomRight => InputSystemCursorShape.SizeNorthwestSoutheast,
		CropHandle.TopRight or CropHandle.BottomLeft => InputSystemCursorShape.SizeNortheastSouthwest,
		_ => InputSystemCursorShape.Arrow,
	};

	private void OnKeyDown(object sender, KeyRoutedEventArgs e) {
		if (!this.IsImageLoaded) {
			return;
		}

		var shift = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down);
		// Step is 2% of CropGeometry.ShorterSide, or 10% with Shift: a value of 500 gives 10
		// pixels, or 50.
		var step = CropGeometry.ShorterSide(this._pixelWidth, this._pixelHeight) * (shift ? 0.1 : 0.02);

		CropSquare next;
		switch (e.Key) {
			case VirtualKey.Left:
				next = CropGeometry.Move(this.Selection, -step, 0, this._pixelWidth, this._pixelHeight);
				break;
			case VirtualKey.Right:
				next = CropGeometry.Move(this.Selection, step, 0, this._pixelWidth, this._pixelHeight);
				break;
			case VirtualKey.Up:
				next = CropGeometry.Move(this.Selection, 0, -step, this._pixelWidth, this._pixelHeight);
				break;
			case VirtualKey.Down:
				next = CropGeometry.Move(this.Selection, 0, step, this._pixelWidth, this._pixelHeight);
				break;
			case VirtualKey.Add:
				next = CropGeometry.ResizeAroundCentre(this.Selection, step, this._pixelWidth, this._pixelHeight);
				break;
			case VirtualKey.Subtract:
				next = CropGeometry.ResizeAroundCentre(this.Selection, -step, this._pixelWidth, this._pixelHeight);
				break;
			default:
				// Main-keyboard plus and minus resize the same way as the numpad keys; any other
				// key returns without setting Handled, so the event keeps routing.
				if ((int)e.Key == 187) { // OEM plus
					next = CropGeometry.ResizeAroundCentre(this.Selection, step, this._pixelWidth, this._pixelHeight);
					break;
				}

				if ((int)e.Key == 189) { // OEM minus
					next = CropGeometry.ResizeAroundCentre(this.Selection, -step, this._pixelWidth, this._pixelHeight);
					break;
				}

				return;
		}

		// Marked handled only after a recognised key, even if SetSelection made no change.
		this.SetSelection(next);
		e.Handled = true;
	}
}
