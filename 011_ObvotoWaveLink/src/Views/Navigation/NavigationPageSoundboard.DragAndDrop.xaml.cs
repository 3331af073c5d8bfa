using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.Views.Resources;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Obvoto.WaveLink.Views.Navigation;

/// <summary>Drives the soundboard pad grid and its drag and drop.</summary>
internal sealed partial class NavigationPageSoundboard
{
    /// <summary>Shows a pad's delete corner while the pointer is anywhere over it.</summary>
    private void OnPadPointerEntered(object sender, PointerRoutedEventArgs e)
    {
        var pad = GetPadFrom(sender);
        if (pad != null)
        {
            pad.IsTileHovered = true;
        }
    }

    private void OnPadPointerExited(object sender, PointerRoutedEventArgs e)
    {
        var pad = GetPadFrom(sender);
        if (pad != null)
        {
            pad.IsTileHovered = false;
        }
    }

    /// <summary>Marks the pointer as reaching for Edit or Delete, so the tile holds still for the click.</summary>
    /// <remarks>Those controls steal the pointer the tile's own enter-and-exit handlers watch, so they carry a pair of their own.</remarks>
    private void OnPadActionsPointerEntered(object sender, PointerRoutedEventArgs e)
    {
        var pad = GetPadFrom(sender);
        if (pad != null)
        {
            pad.IsActionHovered = true;
        }
    }

    private void OnPadActionsPointerExited(object sender, PointerRoutedEventArgs e)
    {
        var pad = GetPadFrom(sender);
        if (pad != null)
        {
            pad.IsActionHovered = false;
        }
    }

    /// <summary>
    /// Buttons carry their pad as the command parameter. Other elements carry it in Tag.
    /// </summary>
    private static SoundPadViewModel? GetPadFrom(object sender) => sender switch
    {
        Button button => button.CommandParameter as SoundPadViewModel,
        FrameworkElement { Tag: SoundPadViewModel pad } => pad,
        _ => null
    };

    /// <summary>Whether a drag over the grid is one Wave Link started for moving things, rather than a file.</summary>
    private bool IsInternalDrag => _draggedPad != null || _draggedSection != null;

    /// <summary>Forgets an in-flight drag and clears its visuals.</summary>
    private void EndDrag()
    {
        _draggedPad = null;
        _draggedPads = null;
        _draggedSection = null;
        ViewModel.ClearDragVisuals();
    }

    /// <summary>Takes a pad under the press-and-drag starter as the ItemsRepeater prepares its element.</summary>
    private void OnPadGridElementPrepared(ItemsRepeater sender, ItemsRepeaterElementPreparedEventArgs args)
        => _padDragStarter.Attach(args.Element);

    /// <summary>Releases a recycled pad's element from the drag starter.</summary>
    private void OnPadGridElementClearing(ItemsRepeater sender, ItemsRepeaterElementClearingEventArgs args)
        => _padDragStarter.Detach(args.Element);

    private async void OnPadDragStarting(UIElement sender, DragStartingEventArgs e)
    {
        var pad = GetPadFrom(sender);
        if (pad == null)
        {
            return;
        }

        // The custom format only marks the drag as a pad move. The payload stays empty because the
        // dragged pads are kept in fields, not in the data package.
        e.Data.SetData(PadsDragFormat, string.Empty);
        // Copy is offered beside Move so that external software can take a copy of the attached
        // action file, while drops inside the grid accept only Move.
        e.Data.RequestedOperation = DataPackageOperation.Copy | DataPackageOperation.Move;

        _draggedPad = pad;
        // The drag set can hold more than the pressed pad. Each pad in it is flagged as a drag
        // source so the drop geometry and the drop checks leave it out.
        _draggedPads = ViewModel.DragSetFor(pad);
        foreach (var dragged in _draggedPads)
        {
            dragged.IsDragSource = true;
        }

        ViewModel.IsDragInProgress = true;

        // The first slot is placed just before the pressed pad, so the gap opens where the pad
        // already stands.
        SetDropTarget(pad, before: true);

        await AttachStreamDeckActionAsync(e, pad);
    }

    private void OnCategoryDragStarting(UIElement sender, DragStartingEventArgs e)
    {
        // Uncategorised keeps its fixed place and cannot be dragged.
        if (sender is not FrameworkElement { Tag: SoundboardSectionViewModel section }
            || section.IsUncategorised)
        {
            e.Cancel = true;
            return;
        }

        e.Data.SetData(CategoryDragFormat, string.Empty);
        e.Data.RequestedOperation = DataPackageOperation.Move;

        _draggedSection = section;
        section.IsDragSource = true;

        ViewModel.IsDragInProgress = true;
        var caption = LocalizedString.GetFormatted("Soundboard_Drag_MoveCategoryCaption", section.Name);
        // Every section shows the same caption, so any of them reads as a drop spot.
        foreach (var category in ViewModel.Sections)
        {
            category.DropSpotLabel = caption;
        }
    }

    /// <summary>
    /// Writes a <c>.streamDeckAction</c> for the pad and offers it with the drag.
    /// </summary>
    private async Task AttachStreamDeckActionAsync(DragStartingEventArgs e, SoundPadViewModel pad)
    {
        // Without an exporter, a file or a sound id, the pad drags with no action file.
        if (_streamDeckExporter == null || !pad.HasFile || pad.SoundId == Guid.Empty)
        {
            return;
        }

        // The deferral keeps the data package open while the action file is written
        // asynchronously. Completing it in finally means a failed write still lets the drag go
        // ahead.
        var deferral = e.GetDeferral();
        try
        {
            var action = await _streamDeckExporter.CreateActionFileAsync(pad.SoundId, StreamDeckActionFileName(pad));
            e.Data.SetStorageItems([action], readOnly: true);
        }
        catch (Exception ex)
        {
            // A failure here only drops the action file from the package. The pad drag itself
            // carries on.
            _log?.LogWarning(ex, "Soundboard: Failed to attach a Stream Deck action to the pad drag");
        }
        finally
        {
            deferral.Complete();
        }
    }

    /// <summary>
    /// An empty label falls back to a name derived from the file name. A missing file name is
    /// treated as empty.
    /// </summary>
    private static string StreamDeckActionFileName(SoundPadViewModel pad)
        => !string.IsNullOrEmpty(pad.Label) ? pad.Label : SoundImportRules.DefaultName(pad.FileName ?? string.Empty);

    private void OnPadDropCompleted(UIElement sender, DropCompletedEventArgs args) => EndDrag();

    private void OnCategoryDropCompleted(UIElement sender, DropCompletedEventArgs args) => EndDrag();

    /// <summary>Frames the drop spot beside a pad while a move crosses it.</summary>
    private void OnPadDragOver(object sender, DragEventArgs e)
    {
        if (_draggedPads is not { } dragged
            || sender is not FrameworkElement card
            || GetPadFrom(card) is not { } targetPad)
        {
            return;
        }

        e.Handled = true;
        // Dropping onto any pad in the dragged set changes nothing, so it is refused and the
        // framing is cleared.
        var drop = !dragged.Contains(targetPad);
        e.AcceptedOperation = drop ? DataPackageOperation.Move : DataPackageOperation.None;
        HideSystemDragUi(e, drop ? MoveCaption() : null);
        // The drop slot is itself an entry in the pads list. Hovering it keeps the current
        // framing, because reframing relative to the slot would move the slot under the pointer.
        if (targetPad.IsDropSlot)
        {
            return;
        }
        SetDropTarget(drop ? targetPad : null, LandsBefore(card, targetPad, e));
    }

    /// <summary>Whether a move over a pad lands before it: by the framed slot's place when one stands in its category, else by the half of the tile the pointer is in.</summary>
    private bool LandsBefore(FrameworkElement card, SoundPadViewModel targetPad, DragEventArgs e)
    {
        var sections = ViewModel.Sections;
        var section = sections.FirstOrDefault(s => s.Pads.Contains(targetPad));
        var slotIndex = section?.Pads.IndexOf(ViewModel.DropSlot) ?? -1;

        // With a slot in the category, the target's side follows the slot's index. For example, a
        // slot at index 3 puts a target at 1 before and a target at 5 after. With no slot, the
        // tile's left half means before.
        return slotIndex < 0
            ? e.GetPosition(card).X < card.ActualWidth / 2
            : section!.Pads.IndexOf(targetPad) < slotIndex;
    }

    /// <summary>Frames the per-pad split around a pad, and clears it with <c>null</c>.</summary>
    private void SetDropTarget(SoundPadViewModel? target, bool before)
    {
        var sections = ViewModel.Sections;
        foreach (var category in sections)
        {
            category.IsDropTarget = false;
        }

        if (target == null)
        {
            ViewModel.HideDropSlot();
            return;
        }

        var section = sections.FirstOrDefault(s => s.Pads.Contains(target));
        if (section != null)
        {
            // Landing after the target shifts the index by one. A target at index 2 gives a slot
            // at 3.
            ViewModel.ShowDropSlot(section, ViewModel.IndexWithinCategory(target) + (before ? 0 : 1));
        }
    }

    /// <summary>Frames a whole category as the drop target, with the pad appended at its end.</summary>
    /// <remarks>Clears it with <c>null</c>; a collapsed category shows no slot.</remarks>
    private void SetSectionDropTarget(SoundboardSectionViewModel? target)
    {
        foreach (var category in ViewModel.Sections)
        {
            category.IsDropTarget = ReferenceEquals(category, target);
        }

        if (target == null || target.IsCollapsed)
        {
            ViewModel.HideDropSlot();
            return;
        }

        // Using the count as the index appends the slot after the category's last pad.
        ViewModel.ShowDropSlot(target, target.Count);
    }

    /// <summary>Frames the per-pad slot where the point falls among the category's shown pads, or the category's end when none are shown.</summary>
    /// <remarks>The pads being dragged are left out of the geometry.</remarks>
    private void ShowPadDropTarget(FrameworkElement sectionElement, SoundboardSectionViewModel section, Point position)
    {
        if (!section.IsCollapsed
            && FindDescendant<ItemsRepeater>(sectionElement, _ => true) is { } repeater)
        {
            var tiles = new List<SoundPadViewModel>();
            var geometry = new List<TileBounds>();
            for (var index = 0; index < section.Pads.Count; index++)
            {
                var tile = section.Pads[index];
                if (tile.IsDragSource)
                {
                    continue;
                }

                if (repeater.TryGetElement(index) is FrameworkElement { ActualWidth: > 0 } element)
                {
                    var bounds = element.TransformToVisual(sectionElement)
                        .TransformBounds(new Rect(0, 0, element.ActualWidth, element.ActualHeight));
                    tiles.Add(tile);
                    geometry.Add(new TileBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height));
                }
            }

            if (geometry.Count > 0)
            {
                var insertAt = TileDropGeometry.InsertionIndex(geometry, position.X, position.Y);
                // An insertion index equal to the number of shown tiles means after the last one.
                // With 4 tiles and insertAt 4, the slot goes after tiles[3].
                var before = insertAt < tiles.Count;
                var target = before ? tiles[insertAt] : tiles[tiles.Count - 1];
                // Framing relative to the slot itself would move the slot, so the current framing
                // stays.
                if (!target.IsDropSlot)
                {
                    SetDropTarget(target, before);
                }

                return;
            }
        }

        // A collapsed category, or one with no realized tiles, is framed as a whole, with the pad
        // appended at its end.
        SetSectionDropTarget(section);
    }

    /// <summary>Places the dragged pads wherever the shown place frames a spot, or appended at the section's end.</summary>
    private void DropPads(FrameworkElement sectionElement, SoundboardSectionViewModel section, Point position)
    {
        if (_draggedPads is not { } dragged)
        {
            return;
        }

        // The target is recomputed from the drop point, because the last DragOver may have framed
        // somewhere else.
        ShowPadDropTarget(sectionElement, section, position);
        // The slot position must be read before EndDrag, because EndDrag clears the drag visuals.
        var dropped = ViewModel.TryGetDropSlotPosition(out var categoryId, out var index);
        EndDrag();

        if (dropped)
        {
            // Pads are moved only after EndDrag, so the move runs with the drag state already
            // reset.
            ViewModel.MovePadsTo(dragged, categoryId, index);
        }
        else
        {
            // int.MaxValue asks for the end of the section when no slot was framed.
            ViewModel.MovePadsTo(dragged, section.CategoryId, int.MaxValue);
        }
    }

    /// <summary>The category section whose band the pointer is closest to, counting only the visible ones.</summary>
    /// <remarks>
    /// Section <c>DragOver</c> events arrive only inside a section's own bounds, so a drag over the
    /// grid outside them is routed to the nearest section instead.
    /// </remarks>
    private (FrameworkElement Element, SoundboardSectionViewModel Section)? NearestSection(DragEventArgs e)
    {
        (FrameworkElement Element, SoundboardSectionViewModel Section)? nearest = null;
        var bestGap = double.PositiveInfinity;

        for (var index = 0; index < ViewModel.Sections.Count; index++)
        {
            if (SectionList.TryGetElement(index) is not FrameworkElement element
                || element.Tag is not SoundboardSectionViewModel section || !section.IsVisible)
            {
                continue;
            }

            var y = e.GetPosition(element).Y;
            // The gap is the vertical distance outside the section's band and 0 inside it. For
            // example, y = -20 gives 20; y = 150 with a height of 100 gives 50. Because the
            // comparison is strict, the earliest section wins a tie.
            var gap = y < 0 ? -y : Math.Max(0, y - element.ActualHeight);
            if (gap < bestGap)
            {
                bestGap = gap;
                nearest = (element, section);
            }
        }

        return nearest;
    }

    /// <summary>What the floating drag image says while pads move.</summary>
    private string MoveCaption()
        => _draggedPads is { Count: > 1 }
            ? LocalizedString.GetFormatted("Soundboard_Drag_MoveCountCaption", _draggedPads.Count)
            : _draggedPad?.Label is { Length: > 0 } label
                ? LocalizedString.GetFormatted("Soundboard_Drag_MoveCaption", label)
                : LocalizedString.Get("Soundboard_Drag_MoveCaptionUnnamed");

    /// <summary>Lands pads dropped on a pad beside it, and leaves them in place when dropped on one of their own.</summary>
    private void OnPadDrop(object sender, DragEventArgs e)
    {
        if (_draggedPads is not { } dragged
            || sender is not FrameworkElement card
            || GetPadFrom(card) is not { } targetPad)
        {
            return;
        }

        e.Handled = true;
        try
        {
            if (dragged.Contains(targetPad))
            {
                return;
            }

            if (!targetPad.IsDropSlot)
            {
                SetDropTarget(targetPad, LandsBefore(card, targetPad, e));
            }

            if (ViewModel.TryGetDropSlotPosition(out var categoryId, out var index))
            {
                ViewModel.MovePadsTo(dragged, categoryId, index);
            }
        }
        finally
        {
            // The drag is always ended here, including when the pads were dropped on one of their
            // own.
            EndDrag();
        }
    }

    /// <summary>Lights up the category's shelf while the mouse hovers it.</summary>
    private void OnSectionPointerEntered(object sender, PointerRoutedEventArgs e)
    {
        if (GetSectionFrom(sender) is { } section)
        {
            section.IsHovered = true;
        }
    }

    private void OnSectionPointerExited(object sender, PointerRoutedEventArgs e)
    {
        if (GetSectionFrom(sender) is { } section)
        {
            section.IsHovered = false;
        }
    }

    private static SoundboardSectionViewModel? GetSectionFrom(object sender)
        => sender is FrameworkElement { Tag: SoundboardSectionViewModel section } ? section : null;

    private void OnSectionDragOver(object sender, DragEventArgs e)
    {
        // A pad handler that already handled the event wins, so the section does not reframe over
        // it.
        if (e.Handled || sender is not FrameworkElement element
            || GetSectionFrom(element) is not { } section)
        {
            return;
        }

        // Claims the event so the grid's own DragOver handler does not run for it again.
        e.Handled = true;
        if (_draggedSection != null)
        {
            DragCategoryOver(element, section, e);
            return;
        }

        if (_draggedPads != null)
        {
            e.AcceptedOperation = DataPackageOperation.Move;
            HideSystemDragUi(e, MoveCaption());
            ShowPadDropTarget(element, section, e.GetPosition(element));
            return;
        }

        // Not a file: left unclaimed for the grid's own handler.
        if (!e.DataView.Contains(StandardDataFormats.StorageItems))
        {
            // Handled is given back so the grid handler can still refuse the drag.
            e.Handled = false;
            return;
        }

        e.AcceptedOperation = DataPackageOperation.Copy;
        HideSystemDragUi(e);
        ViewModel.IsFileDragOver = true;
    }

    private void OnSectionDragLeave(object sender, DragEventArgs e)
    {
        if (sender is FrameworkElement element
            && !IsPointerInside(element, e)
            && GetSectionFrom(element) is { } section)
        {
            section.IsDropTarget = false;
        }
    }

    /// <summary>Frames the drop spot that settles where the pointer falls over a category, or none for a drop that would change nothing.</summary>
    private void DragCategoryOver(FrameworkElement element, SoundboardSectionViewModel section, DragEventArgs e)
    {
        // The dragged category is part of this list, so the geometry sees it in its current place.
        var categories = Categories();
        var target = ResolveCategoryDrop(categories, section, element, e);

        foreach (var other in ViewModel.Sections)
        {
            other.IsDropSpotBefore = false;
        }

        // Flags are cleared on every section first, so only one drop spot shows at a time.
        if (target is { } placement && SpotSection(categories, placement.SpotBefore) is { } spot)
        {
            spot.IsDropSpotBefore = true;
        }

        // A drop that would change nothing is shown as refused.
        e.AcceptedOperation = target == null ? DataPackageOperation.None : DataPackageOperation.Move;
        HideSystemDragUi(e);
    }

    /// <summary>Moves a pending category to the category its drop spot settled beside, and leaves in place what would not change it.</summary>
    private void DropCategory(FrameworkElement element, SoundboardSectionViewModel section, DragEventArgs e)
    {
        if (_draggedSection is not { } dragged)
        {
            return;
        }

        var target = ResolveCategoryDrop(Categories(), section, element, e);
        // The target is resolved before EndDrag because the resolution reads the dragged section.
        EndDrag();

        if (target is { } placement)
        {
            ViewModel.MoveCategory(dragged, placement.Index);
        }
    }

    /// <summary>The categories in order, without Uncategorised.</summary>
    private List<SoundboardSectionViewModel> Categories()
        => [.. ViewModel.Sections.Where(s => !s.IsUncategorised)];

    /// <summary>The resting place for a category drop, from the dragged category and the category the pointer is over.</summary>
    /// <remarks>Over Uncategorised the spot is past the last category; otherwise it is beside the category the pointer is over,
    /// above or below it by which half the pointer is in.</remarks>
    private CategoryDropTarget? ResolveCategoryDrop(
        List<SoundboardSectionViewModel> categories,
        SoundboardSectionViewModel section,
        FrameworkElement element,
        DragEventArgs e)
    {
        if (_draggedSection == null)
        {
            return null;
        }

        // Uncategorised has no index among the categories, so it stands for the spot past the last
        // one.
        var spotBefore = section.IsUncategorised
            ? categories.Count
            : categories.IndexOf(section);
        return CategoryDropGeometry.Resolve(
            categories.Count, categories.IndexOf(_draggedSection), spotBefore, IsUpperHalf(element, e));
    }

    /// <summary>The category a spot index stands beside, with the off-the-end index naming Uncategorised.</summary>
    private SoundboardSectionViewModel? SpotSection(List<SoundboardSectionViewModel> categories, int spotBefore)
        => spotBefore < categories.Count
            ? categories[spotBefore]
            : ViewModel.Sections.FirstOrDefault(s => s.IsUncategorised);

    /// <summary>Whether a point falls in the top half of a category, its header included, which is what reads as above it.</summary>
    /// <remarks>The height of the visible header, margins included, is passed along with the section's own.</remarks>
    private static bool IsUpperHalf(FrameworkElement section, DragEventArgs e)
    {
        // The header is taken to be the section panel's first child. It counts only while it is
        // visible.
        var header = section is Panel { Children.Count: > 0 } children
            && children.Children[0] is FrameworkElement h and { Visibility: Visibility.Visible }
            ? h.ActualHeight + h.Margin.Top + h.Margin.Bottom
            : 0.0;
        return CategoryDropGeometry.IsUpperHalf(e.GetPosition(section).Y, section.ActualHeight, header);
    }

    private async void OnSectionDrop(object sender, DragEventArgs e)
    {
        if (e.Handled || sender is not FrameworkElement element
            || GetSectionFrom(element) is not { } section)
        {
            return;
        }

        e.Handled = true;
        if (_draggedSection != null)
        {
            DropCategory(element, section, e);
            return;
        }

        if (_draggedPads != null)
        {
            DropPads(element, section, e.GetPosition(element));
            return;
        }

        if (!e.DataView.Contains(StandardDataFormats.StorageItems))
        {
            return;
        }

        // The file overlay is cleared before the await, so it does not linger while paths are
        // read.
        ViewModel.IsFileDragOver = false;
        QueueImport(await ReadDroppedPathsAsync(e), section.CategoryId);
    }

    /// <summary>Routes a drag over the grid outside any category to the nearest category, and accepts files there.</summary>
    private void OnPadGridDragOver(object sender, DragEventArgs e)
    {
        if (e.Handled)
        {
            return;
        }

        if (_draggedSection != null)
        {
            if (NearestSection(e) is ({ } element, { } section))
            {
                DragCategoryOver(element, section, e);
            }

            return;
        }

        if (_draggedPads != null)
        {
            if (NearestSection(e) is ({ } element, { } section))
            {
                e.AcceptedOperation = DataPackageOperation.Move;
                HideSystemDragUi(e, MoveCaption());
                ShowPadDropTarget(element, section, e.GetPosition(element));
            }

            return;
        }

        // Internal drags that missed both branches above are not offered to the file import.
        if (IsInternalDrag || !e.DataView.Contains(StandardDataFormats.StorageItems))
        {
            return;
        }

        e.AcceptedOperation = DataPackageOperation.Copy;
        HideSystemDragUi(e);
        ViewModel.IsFileDragOver = true;
    }

    /// <summary>Hides the floating drag image's glyph, and shows its caption only when one is given.</summary>
    private static void HideSystemDragUi(DragEventArgs e, string? caption = null)
    {
        // Some drag sources give no override, and then the system image is left as it is.
        if (e.DragUIOverride == null)
        {
            return;
        }

        e.DragUIOverride.IsGlyphVisible = false;
        // A null caption hides the caption line.
        e.DragUIOverride.IsCaptionVisible = caption != null;
        if (caption != null)
        {
            e.DragUIOverride.Caption = caption;
        }
    }
}
