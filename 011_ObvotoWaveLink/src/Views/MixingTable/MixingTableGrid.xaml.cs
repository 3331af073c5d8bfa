/*
 * Lays out a mixing table of output-mix headers, input-channel headers and a shared cell grid,
 * sizes the mix columns to the scroll viewer, and lets the user drag one mix or channel header to
 * reorder it. A drag start stores the lifted index in one of two fields, each DragOver maps the
 * pointer to an insertion index, and ShowGap pushes it to every layout that must shift. Those
 * layouts raise GapArranged, which places the drop-slot indicators. A drop copies the indices,
 * resets through EndDrag and asks the view model to move the item. EndDrag also runs on cancel,
 * collection changes, view model swaps, unload and failed starts, so fields and layouts return to
 * rest.
 */
using System.Collections.Specialized;
using Microsoft.Extensions.Logging;
using System.Runtime.CompilerServices;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;

using CommunityToolkit.WinUI.Animations;

using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Views.Resources;
using Obvoto.WaveLink.ViewModels.MixingTable;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace Obvoto.WaveLink.Views.MixingTable
{
    public sealed partial class MixingTableGrid : UserControl
    {
        /// <summary>
        /// Bounds for each mix column's width in CalculateWidth; a narrower share is raised to 200,
        /// so with many mixes the columns overflow the viewport width.
        /// </summary>
        private const int MinMixingTableElementWidth = 200;
        private const int MaxMixingTableElementWidth = 400;
        
        /// <summary>
        /// Custom format that TryStartReorder adds to the drag package to mark it as an in-app
        /// reorder; its value is not read here.
        /// </summary>
        private const string ReorderDragFormat = "WaveLink.MixerReorder";

        /// <summary>
        /// After load, a new value re-subscribes to the new lists and re-sizes the columns through
        /// OnViewModelChanged.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
            nameof(ViewModel),
            typeof(IMixingTableViewModel),
            typeof(MixingTableGrid),
            new PropertyMetadata(null, OnViewModelChanged));

        public IMixingTableViewModel ViewModel
        {
            get => (IMixingTableViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        private readonly ILogger _log;
        
        // A reorder drag moves one mix column (with its per-mix cell column) or one input channel
        // (with its cell row) using the generic drag language: the lifted item collapses while the
        // items between it and the drop target slide over, leaving a gap exactly where it would land.
        private readonly PointerDragStarter _dragStarter;
        
        /// <summary>
        /// Tracked apart from ViewModel because, by the time the property has changed, handlers
        /// must still be removed from the previous instance's lists.
        /// </summary>
        private IMixingTableViewModel? _subscribedViewModel;
        
        // The open drag's indices and caption
        private int _draggedMixIndex = -1;
        /// <summary>
        /// -1 means no drag of that kind; at most one of the two is ever set, because
        /// TryStartReorder refuses a second drag.
        /// </summary>
        private int _draggedChannelIndex = -1;
        /// <summary>
        /// Insertion index now shown by the layouts, -1 at rest; ShowGap compares against it to
        /// skip repeated updates.
        /// </summary>
        private int _gapIndex = -1;
        
        /// <summary>
        /// Null when the dragged item has no name, which hides the caption in OnDragOver.
        /// </summary>
        private string? _dragCaption;

        public MixingTableGrid()
        {
            this.InitializeComponent();
            _log = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<MixingTableGrid>();

            // A failed start is logged and the partly started drag is reset, so no gap is left
            // open.
            _dragStarter = new PointerDragStarter(ex =>
            {
                _log.LogWarning(ex, "Mixer: Failed to start a reorder drag");
                EndDrag();
            });
            
            // Each time a layout arranges around a gap or clears one, the slot indicators are
            // moved to match.
            MixLayout.GapArranged += (_, _) => UpdateDropSlots();
            ChannelLayout.GapArranged += (_, _) => UpdateDropSlots();
        }

        /// <summary>
        /// The casts need ReorderStackLayout on these repeaters; the cell grid's layout orders the
        /// per-mix cell columns, while each column's own layout orders its channel cells.
        /// </summary>
        private ReorderStackLayout MixLayout => (ReorderStackLayout)MixView.Layout;
        private ReorderStackLayout ChannelLayout => (ReorderStackLayout)ChannelView.Layout;
        private ReorderStackLayout CellColumnsLayout => (ReorderStackLayout)MixingCellsGrid.Layout;

        private bool IsMixDrag => _draggedMixIndex >= 0;
        private bool IsChannelDrag => _draggedChannelIndex >= 0;

        private static void OnViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MixingTableGrid control = (MixingTableGrid)d;
            
            // Before load, OnLoaded does the subscribing and sizing; after load any open drag
            // ends, because its indices refer to the old lists.
            if (!control.IsLoaded)
            {
                return;
            }
            
            control.EndDrag();
            control.SubscribeToViewModelEvents(control.ViewModel);
            control.CalculateWidth();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Starts x:Bind updates, which OnUnloaded stops again.
            Bindings.Initialize();
            SubscribeToViewModelEvents(ViewModel);
            CalculateWidth();
            
            // Ties the header canvas's X and the channel canvas's Y translation to the scroll
            // offset, so the headers stay aligned with the cells while scrolling.
            ContentScrollViewer.StartExpressionAnimation(MixHeaderCanvas, Axis.X, VisualProperty.Translation);
            ContentScrollViewer.StartExpressionAnimation(ChannelCanvas, Axis.Y, VisualProperty.Translation);
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            EndDrag();
            Bindings.StopTracking();
            // Passing null detaches from the current lists and clears _subscribedViewModel, so a
            // later load subscribes again.
            SubscribeToViewModelEvents(null);
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            CalculateWidth();
        }

        /// <summary>
        /// Some properties (e.g. mix width) are not available until the items are in
        /// the visual tree, so the width is recalculated whenever a mix or channel is added,
        /// removed, or moved, and when this control changes size.
        /// </summary>
        private void SubscribeToViewModelEvents(IMixingTableViewModel? viewModel)
        {
            // The same instance, null included, is a no-op, so OnLoaded followed by
            // OnViewModelChanged never attaches a handler twice.
            if (ReferenceEquals(viewModel, _subscribedViewModel))
            {
                return;
            }

            // Lists that do not implement INotifyCollectionChanged are simply not observed.
            if (_subscribedViewModel?.OutputMixList is INotifyCollectionChanged previousMixes)
            {
                previousMixes.CollectionChanged -= OnMixCollectionChanged;
            }
            if (_subscribedViewModel?.InputChannelList is INotifyCollectionChanged previousChannels)
            {
                previousChannels.CollectionChanged -= OnChannelCollectionChanged;
            }

            _subscribedViewModel = viewModel;

            if (viewModel?.OutputMixList is INotifyCollectionChanged mixes)
            {
                mixes.CollectionChanged += OnMixCollectionChanged;
            }
            if (viewModel?.InputChannelList is INotifyCollectionChanged channels)
            {
                channels.CollectionChanged += OnChannelCollectionChanged;
            }
        }

        private void CalculateWidth()
        {
            if (ViewModel is not {} viewModel)
            {
                return;
            }

            int mixCount = viewModel.OutputMixList.Count;
            // With no mixes there is nothing to size, and the division below would divide by zero.
            if (mixCount == 0)
            {
                return;
            }

            // A hidden add button still reserves 8 units at the right.
            double buttonWidth = MixingTable_AddMixButton.Visibility == Visibility.Collapsed
                ? 8 // empty margin
                : MixingTable_AddMixButton.ActualWidth + MixingTable_AddMixButton.Margin.Right + MixingTable_AddMixButton.Margin.Left;

            // Example: viewport 1000, button share 40 and 3 mixes give 960 / 3 = 320, then 312
            // after subtracting 8, which is within range; 10 mixes give 96 - 8 = 88, raised to
            // 200.
            double width = (ContentScrollViewer.ActualWidth - buttonWidth) / mixCount;
            width -= 8;
            width = Math.Clamp(width, MinMixingTableElementWidth, MaxMixingTableElementWidth);

            foreach (IOutputMixSettingsViewModel mix in viewModel.OutputMixList)
            {
                mix.Width = width;
            }

            // The cells (and their add-channel button) reserve space for the mix add button at
            // the right, and for their own height at the bottom end.

            MixingCellsGrid.Margin = new Thickness(
                0,
                0,
                buttonWidth,
                MixingTable_AddInputChannelButton.ActualHeight + MixingTable_AddInputChannelButton.Margin.Bottom);
        }

        private void OnMixCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            EndDrag();
            CalculateWidth();

            // Only the first added item is scrolled to; the scroll is queued so that it runs after
            // the repeater has had a chance to create the new element.
            if (e is { Action: NotifyCollectionChangedAction.Add } && ViewModel?.ScrollsToAddedItems == true)
            {
                // The new mix is looked up in the cell grid, whose items are located by the same
                // mix objects as the headers.
                DispatcherQueue.TryEnqueue(() => ScrollToAdded(MixingCellsGrid, e.NewItems?[0], horizontal: true));
            }
        }

        private void OnChannelCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            EndDrag();
            CalculateWidth();

            if (e is { Action: NotifyCollectionChangedAction.Add } && ViewModel?.ScrollsToAddedItems == true)
            {
                DispatcherQueue.TryEnqueue(() => ScrollToAdded(ChannelView, e.NewItems?[0], horizontal: false));
            }
        }

        private void ScrollToAdded(ItemsRepeater repeater, object? item, bool horizontal)
        {
            // Forces a layout pass so the new element is realized and its position is current.
            ContentScrollViewer.UpdateLayout();

            int index = item == null ? -1 : repeater.ItemsSourceView?.IndexOf(item) ?? -1;
            // An unknown item or an element that has not been realized leaves the scroll position
            // unchanged.
            if (index < 0 || repeater.TryGetElement(index) is not { } element)
            {
                return;
            }

            // The element's offset within the cell grid becomes the scroll target on one axis;
            // passing null leaves the other axis where it is.
            Point position = element.TransformToVisual(MixingCellsGrid).TransformPoint(new Point(0, 0));

            if (horizontal)
            {
                ContentScrollViewer.ChangeView(position.X, null, null);
            }
            else
            {
                ContentScrollViewer.ChangeView(null, position.Y, null);
            }
        }

        /// <summary>
        /// Wheel scrolling happens horizontally when the content can't scroll vertically
        /// </summary>
        private void OnPointerWheelChanged(object sender, PointerRoutedEventArgs e)
        {
            // Subtracting this delta below means a forward wheel turn (positive delta) scrolls
            // left.
            int delta = e.GetCurrentPoint(ContentScrollViewer).Properties.MouseWheelDelta;

            // When vertical scrolling is possible and allowed, the event stays unhandled and the
            // scroll viewer scrolls vertically as usual.
            if (ContentScrollViewer.ScrollableHeight > 0
                && ContentScrollViewer.VerticalScrollMode != ScrollMode.Disabled
                && ContentScrollViewer.VerticalScrollBarVisibility != ScrollBarVisibility.Disabled)
            {
                return;
            }

            ContentScrollViewer.ChangeView(ContentScrollViewer.HorizontalOffset - delta, null, null);
            e.Handled = true;
        }

        /// <summary>
        /// Arms the press-and-drag on every header element the repeater creates — mix headers and
        /// input channels — so it can be lifted for reordering.
        /// </summary>
        private void OnDragSourceElementPrepared(ItemsRepeater sender, ItemsRepeaterElementPreparedEventArgs args)
        {
            // Detach in the clearing handler pairs with this as the repeater recycles elements.
            _dragStarter.Attach(args.Element);
        }

        private void OnDragSourceElementClearing(ItemsRepeater sender, ItemsRepeaterElementClearingEventArgs args)
        {
            _dragStarter.Detach(args.Element);
        }

        /// <summary>
        /// A cell column that the shared cell grid recycles drops any gap it was showing.
        /// </summary>
        private void OnCellColumnClearing(ItemsRepeater sender, ItemsRepeaterElementClearingEventArgs args)
        {
            // Recycled columns must not carry a gap into the next item they show.
            if (args.Element is ItemsRepeater column && column.Layout is ReorderStackLayout columnLayout)
            {
                columnLayout.ClearGap();
            }
        }

        /// <summary>
        /// Lifting a column's header moves that entire output mix (cells and all) when dropped.
        /// </summary>
        private void OnMixDragStarting(UIElement sender, DragStartingEventArgs e)
        {
            int index = MixView.GetElementIndex(sender);
            // An index that is not in the repeater or is outside the list gives null, which passes
            // -1 and cancels the drag.
            var mixViewModel = ViewModel?.OutputMixList is {} mixes && index >= 0 && index < mixes.Count ? mixes[index] : null;
            
            if (!TryStartReorder(e, mixViewModel == null ? -1 : index, mixViewModel?.Name))
            {
                return;
            }
            
            // Set only after a successful start; the gap opens at the item's own index, so it
            // collapses in place until the pointer moves.
            _draggedMixIndex = index;
            ShowGap(index);
        }
        
        /// <summary>
        /// Lifting a channel's header moves that input channel (with its cell row) when dropped.
        /// </summary>
        private void OnChannelDragStarting(UIElement sender, DragStartingEventArgs e)
        {
            int index = ChannelView.GetElementIndex(sender);
            var channelViewModel = ViewModel?.InputChannelList is { } channels && index >= 0 && index < channels.Count ? channels[index] : null;
            
            if (!TryStartReorder(e, channelViewModel == null ? -1 : index, channelViewModel?.Name))
            {
                return;
            }
            
            _draggedChannelIndex = index;
            ShowGap(index);
        }

        /// <summary>
        /// Shared by both drag kinds: refuses the drag with a negative index or while another is
        /// open, and otherwise prepares the package and caption.
        /// </summary>
        private bool TryStartReorder(DragStartingEventArgs e, int index, string? name)
        {
            // Reordering lifts exactly one column or row; never restart mid-drag.
            if (index < 0 || IsMixDrag || IsChannelDrag)
            {
                e.Cancel = true;
                return false;
            }

            // Marks the package as an in-app reorder.
            e.Data.SetData(ReorderDragFormat, string.Empty);

            // A reorder is a move, never a copy.
            e.Data.RequestedOperation = DataPackageOperation.Move;
            // The localized caption is formatted with the item's name.
            _dragCaption = string.IsNullOrEmpty(name) ? null : LocalizedString.GetFormatted("MixingTable_Drag_MoveCaption", name);
            
            return true;
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            // Drags this control did not start, including ones from outside the app, are refused.
            if (!IsMixDrag && !IsChannelDrag)
            {
                e.AcceptedOperation = DataPackageOperation.None;
                return;
            }

            e.AcceptedOperation = DataPackageOperation.Move;
            
            if (e.DragUIOverride is { } dragUi)
            {
                // The operation glyph is hidden and only the caption, when present, describes the
                // move.
                dragUi.IsGlyphVisible = false;
                dragUi.IsCaptionVisible = _dragCaption != null;

                if (_dragCaption != null)
                {
                    dragUi.Caption = _dragCaption;
                }
            }

            // Runs on every DragOver; ShowGap ignores an index that has not changed.
            ShowGap(GapIndexAt(e));
        }

        private void OnDrop(object sender, DragEventArgs e)
        {
            if (!IsMixDrag && !IsChannelDrag)
            {
                return;
            }
            
            e.AcceptedOperation = DataPackageOperation.Move;
            // Copied first because EndDrag resets these fields.
            int mix = _draggedMixIndex;
            int channel = _draggedChannelIndex;
            int to = _gapIndex;
            
            EndDrag();
            
            // A mix drag moves the mix; otherwise the channel field must be set, given the check
            // above.
            if (mix >= 0)
            {
                ViewModel?.MoveOutputMix(mix, to);
                return;
            }
            
            ViewModel?.MoveInputChannel(channel, to);
        }

        private void OnDragLeave(object sender, DragEventArgs e)
        {
            if (sender is not FrameworkElement surface)
            {
                return;
            }

            // Moving onto a child of the surface is not leaving it.
            Point position = e.GetPosition(surface);
            // A position inside the bounds means the event fired because the pointer entered a
            // child element.
            if (position.X >= 0 && position.Y >= 0 && position.X < surface.ActualWidth && position.Y < surface.ActualHeight)
            {
                return;
            }

            // Snap back to the origin until the pointer comes back inside.
            if (IsMixDrag)
            {
                ShowGap(_draggedMixIndex);
            }
            else if (IsChannelDrag)
            {
                ShowGap(_draggedChannelIndex);
            }
        }

        /// <summary>
        /// Raised on the drag source after any outcome, including a cancel or a drop outside, where
        /// OnDrop does not run.
        /// </summary>
        private void OnDropCompleted(UIElement sender, DropCompletedEventArgs args)
        {
            EndDrag();
        }

        private int GapIndexAt(DragEventArgs e)
        {
            // The scroll offset is added so the pointer is in content coordinates, the same space
            // as the layouts' in-flow spans.
            Point position = e.GetPosition(ContentScrollViewer);
            
            return IsMixDrag
                ? LinearDropGeometry.InsertionIndex(MixLayout.InFlowSpans, position.X + ContentScrollViewer.HorizontalOffset)
                : LinearDropGeometry.InsertionIndex(ChannelLayout.InFlowSpans, position.Y + ContentScrollViewer.VerticalOffset);
        }

        private void ShowGap(int gapIndex)
        {
            if (gapIndex == _gapIndex)
            {
                return;
            }
            
            _gapIndex = gapIndex;

            // A mix drag shifts the header row and the cell columns with the same index pair, so
            // cells move with their header.
            if (IsMixDrag)
            {
                MixLayout.ShowGap(_draggedMixIndex, gapIndex);
                CellColumnsLayout.ShowGap(_draggedMixIndex, gapIndex);
                return;
            }

            if (IsChannelDrag)
            {
                ChannelLayout.ShowGap(_draggedChannelIndex, gapIndex);
                // Every cell column has its own row layout, so each realized column opens the same
                // gap as the channel headers.
                foreach (ReorderStackLayout rowLayout in CellRowLayouts())
                {
                    rowLayout.ShowGap(_draggedChannelIndex, gapIndex);
                }
            }
        }

        /// <summary>
        /// Clears every layout back to rest the instant the drag ends, whether it was dropped or
        /// cancelled.
        /// </summary>
        private void EndDrag()
        {
            // The fields reset first so that IsMixDrag and IsChannelDrag read false while the
            // layouts clear.
            _draggedMixIndex = -1;
            _draggedChannelIndex = -1;
            _gapIndex = -1;
            _dragCaption = null;
            
            MixLayout.ClearGap();
            ChannelLayout.ClearGap();
            CellColumnsLayout.ClearGap();
            
            foreach (ReorderStackLayout rowLayout in CellRowLayouts())
            {
                rowLayout.ClearGap();
            }
            
            // Brings the slot indicators in line with the cleared layouts.
            UpdateDropSlots();
        }

        private IEnumerable<ReorderStackLayout> CellRowLayouts()
        {
            // Only realized columns are returned; TryGetElement skips unrealized ones, and
            // recycled ones clear their gap in OnCellColumnClearing.
            int rowCount = MixingCellsGrid.ItemsSourceView?.Count ?? 0;
            
            for (int i = 0; i < rowCount; i++)
            {
                if (MixingCellsGrid.TryGetElement(i) is ItemsRepeater { Layout: ReorderStackLayout rowLayout })
                {
                    yield return rowLayout;
                }
            }
        }

        /// <summary>
        /// Places the drop slot indicators over the gap the layouts opened: the header slot of
        /// the dragged kind and the cells slot. The unused slots are hidden.
        /// </summary>
        private void UpdateDropSlots()
        {
            // A mix gap is checked first; the header slot fills the gap's width at the full header
            // height, and the cells slot covers the channel area's height.
            if (MixLayout.GapSpan is { } mixSpan)
            {
                Place(MixHeaderSlot, mixSpan.Start, 0, mixSpan.End - mixSpan.Start, MixView.ActualHeight);
                Place(CellsSlot, mixSpan.Start, 0, mixSpan.End - mixSpan.Start, ChannelView.ActualHeight);
                ChannelHeaderSlot.Visibility = Visibility.Collapsed;
                return;
            }

            if (ChannelLayout.GapSpan is { } channelSpan)
            {
                // For a channel gap the slots span the gap's height, across the channel header
                // width and the mix row's width.
                Place(ChannelHeaderSlot, 0, channelSpan.Start, ChannelView.ActualWidth, channelSpan.End - channelSpan.Start);
                Place(CellsSlot, 0, channelSpan.Start, MixView.ActualWidth, channelSpan.End - channelSpan.Start);
                MixHeaderSlot.Visibility = Visibility.Collapsed;
                return;
            }

            MixHeaderSlot.Visibility = Visibility.Collapsed;
            ChannelHeaderSlot.Visibility = Visibility.Collapsed;
            CellsSlot.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Positions a slot on its canvas, sizes it and makes it visible; it is hidden again only
        /// through UpdateDropSlots.
        /// </summary>
        private static void Place(FrameworkElement slot, double left, double top, double width, double height)
        {
            Canvas.SetLeft(slot, left);
            Canvas.SetTop(slot, top);
            slot.Width = width;
            slot.Height = height;
            slot.Visibility = Visibility.Visible;
        }
    }
}
