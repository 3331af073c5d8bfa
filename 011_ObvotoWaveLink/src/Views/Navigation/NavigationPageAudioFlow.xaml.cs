/*
 * Renders an audio routing graph as four node columns (inputs, channels, mixes, outputs) plus an
 * issues list, all bound to a view model that navigation supplies. Bezier curves are drawn on a
 * canvas between the node elements, and dots are animated along the highlighted ones. View model
 * property changes, graph rebuilds and connection collection changes all go through
 * ScheduleRedraw. It merges these into one UI-thread callback that may update layout, then redraws
 * the connections and refreshes the issues header. Connection visuals are pooled and reused in
 * draw order, and a timer moves the dots that each redraw registers. Size changes adjust column
 * spacing, side padding and whether node icons show.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.ViewModels.AudioFlow;
using Obvoto.WaveLink.Views.AudioFlow;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.UI;

namespace Obvoto.WaveLink.Views.Navigation;

public sealed partial class NavigationPageAudioFlow : Page
{
    /// <summary>
    /// Ticks about every 16 ms on the UI thread. DrawConnections starts it only when highlighted
    /// connections registered dots, and StopAnimation stops it at the start of each redraw and when
    /// the page leaves.
    /// </summary>
    private readonly DispatcherQueueTimer _animationTimer;
    /// <summary>
    /// Rebuilt on every DrawConnections: StopAnimation clears it, then UpdateConnectionVisual adds
    /// one entry per highlighted connection.
    /// </summary>
    private readonly List<AnimatedDot> _animatedDots = [];
    /// <summary>
    /// Pool indexed by draw order. Entries are only ever added, and each one owns three canvas
    /// children; entries not used in a redraw are collapsed, not removed.
    /// </summary>
    private readonly List<ConnectionVisual> _connectionVisuals = [];
    /// <summary>
    /// Keyed by color value, so each distinct color reuses one brush across redraws instead of
    /// allocating a new one.
    /// </summary>
    private readonly Dictionary<Color, SolidColorBrush> _strokeBrushes = [];
    /// <summary>
    /// Prevents double subscription, since both OnNavigatedTo and OnLoaded call
    /// SubscribeToViewModelEvents.
    /// </summary>
    private bool _isSubscribedToViewModelEvents;
    /// <summary>
    /// True while a redraw callback is queued; further ScheduleRedraw calls are dropped until that
    /// callback finishes.
    /// </summary>
    private bool _redrawScheduled;
    /// <summary>
    /// Set by OnGraphRebuilt so the queued redraw forces a layout pass before it measures node
    /// positions.
    /// </summary>
    private bool _pendingLayoutUpdate;

    public AudioFlowViewModel? AudioFlowViewModel { get; set; }

    public NavigationPageAudioFlow()
    {
        InitializeComponent();
        // The timer comes from this page's dispatcher queue, so Tick runs on the UI thread and may
        // move canvas elements.
        _animationTimer = DispatcherQueue.CreateTimer();
        _animationTimer.Interval = TimeSpan.FromMilliseconds(16);
        _animationTimer.Tick += OnAnimationTick;
    }

    /// <summary>
    /// Expects the resource under the key to be a SolidColorBrush; the cast fails for any other
    /// type.
    /// </summary>
    private Color GetColor(string resourceKey) => ((SolidColorBrush)Resources[resourceKey]).Color;

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // The navigation parameter must be an AudioFlowViewModel; a null parameter makes the next
        // line throw.
        AudioFlowViewModel = (AudioFlowViewModel)e.Parameter;
        // Runs before subscribing, so a GraphRebuilt raised synchronously here does not reach
        // OnGraphRebuilt.
        AudioFlowViewModel.BuildFlowGraph();
        SubscribeToViewModelEvents();
        BindItemsSources();
        base.OnNavigatedTo(e);
    }

    /// <summary>
    /// Does nothing when no view model has been set yet.
    /// </summary>
    private void BindItemsSources()
    {
        if (AudioFlowViewModel == null) return;

        InputsItemsControl.ItemsSource = AudioFlowViewModel.InputNodes;
        ChannelsItemsControl.ItemsSource = AudioFlowViewModel.ChannelNodes;
        MixesItemsControl.ItemsSource = AudioFlowViewModel.MixNodes;
        OutputsItemsControl.ItemsSource = AudioFlowViewModel.OutputNodes;
        IssuesItemsControl.ItemsSource = AudioFlowViewModel.Issues;
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Must run before the property is cleared, because unsubscribing needs the view model
        // reference to detach the handlers.
        UnsubscribeFromViewModelEvents();
        StopAnimation();
        AudioFlowViewModel = null;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        BindItemsSources();
        SubscribeToViewModelEvents();
        ScheduleRedraw();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Keeps the view model, so a later Loaded can rebind, resubscribe and redraw.
        UnsubscribeFromViewModelEvents();
        StopAnimation();
    }

    private void OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        // Spacing changes move the nodes, so the curves are redrawn after it.
        UpdateColumnSpacing(e.NewSize.Width);
        ScheduleRedraw();
    }

    /// <summary>
    /// Example: width 1048 gives content 1000, which falls in the sm band. Then t = 100/300 ≈
    /// 0.333, spacing ≈ 53.3, padding ≈ 18.7, and icons show. The bands meet without jumps: at 900,
    /// xs ends and sm starts at spacing 40 and padding 16.
    /// </summary>
    private void UpdateColumnSpacing(double availableWidth)
    {
        // Width thresholds based on design specs
        // xxs: < 700px, xs: 700-900px, sm: 900-1200px, md: 1200-1600px, lg: 1600-2000px, xl: >= 2000px
        // Subtract padding (24 each side = 48)
        var contentWidth = availableWidth - 48;

        double columnSpacing;
        double sidePadding;

        if (contentWidth < 700)
        {
            // xxs: minimal spacing, minimal padding
            columnSpacing = 16;
            sidePadding = 8;
        }
        else if (contentWidth < 900)
        {
            // xs: transition spacing, slightly more padding
            var t = (contentWidth - 700) / 200;
            columnSpacing = 16 + t * 24; // 16 → 40
            sidePadding = 8 + t * 8; // 8 → 16
        }
        else if (contentWidth < 1200)
        {
            // sm: small spacing to medium
            var t = (contentWidth - 900) / 300;
            columnSpacing = 40 + t * 40; // 40 → 80
            sidePadding = 16 + t * 8; // 16 → 24
        }
        else
        {
            // md+: medium to full spacing, full padding
            var t = Math.Min((contentWidth - 1200) / 400, 1); // Cap at xl
            columnSpacing = 80 + t * 40; // 80 → 120
            sidePadding = 24; // Fixed at 24 for md+
        }

        ColumnsGrid.ColumnSpacing = columnSpacing;
        FlowContainer.Margin = new Thickness(sidePadding, 20, sidePadding, 20);

        // Icons visible when content width >= 800px (sm breakpoint)
        var showIcons = contentWidth >= 800;
        SetIconVisibility(showIcons);
    }

    /// <summary>
    /// Sets the flag on every node in the four node collections. Nodes added later only get it on
    /// the next size change.
    /// </summary>
    private void SetIconVisibility(bool showIcons)
    {
        if (AudioFlowViewModel == null) return;

        foreach (var node in AudioFlowViewModel.InputNodes)
        {
            node.ShowIcon = showIcons;
        }

        foreach (var node in AudioFlowViewModel.ChannelNodes)
        {
            node.ShowIcon = showIcons;
        }

        foreach (var node in AudioFlowViewModel.MixNodes)
        {
            node.ShowIcon = showIcons;
        }

        foreach (var node in AudioFlowViewModel.OutputNodes)
        {
            node.ShowIcon = showIcons;
        }
    }

    private void SubscribeToViewModelEvents()
    {
        // Also skips when there is no view model, so OnLoaded before navigation does nothing.
        if (_isSubscribedToViewModelEvents || AudioFlowViewModel == null)
        {
            return;
        }

        _isSubscribedToViewModelEvents = true;
        // The handlers attach to the Connections collection instance present right now.
        AudioFlowViewModel.PropertyChanged += OnViewModelPropertyChanged;
        AudioFlowViewModel.GraphRebuilt += OnGraphRebuilt;
        AudioFlowViewModel.Connections.CollectionChanged += OnConnectionsChanged;
    }

    private void UnsubscribeFromViewModelEvents()
    {
        if (!_isSubscribedToViewModelEvents || AudioFlowViewModel == null)
        {
            return;
        }

        _isSubscribedToViewModelEvents = false;
        AudioFlowViewModel.PropertyChanged -= OnViewModelPropertyChanged;
        AudioFlowViewModel.GraphRebuilt -= OnGraphRebuilt;
        AudioFlowViewModel.Connections.CollectionChanged -= OnConnectionsChanged;
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only HasSelection and SelectedNode affect drawing; all other property names are ignored.
        if (e.PropertyName == nameof(AudioFlowViewModel.HasSelection))
        {
            ClearSelectionButton.Visibility = AudioFlowViewModel?.HasSelection == true ? Visibility.Visible : Visibility.Collapsed;
            ScheduleRedraw();
        }
        else if (e.PropertyName == nameof(AudioFlowViewModel.SelectedNode))
        {
            ScheduleRedraw();
        }
    }

    private void OnGraphRebuilt(object? sender, EventArgs e)
    {
        _pendingLayoutUpdate = true;
        ScheduleRedraw();
    }

    private void OnConnectionsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        ScheduleRedraw();
    }

    /// <summary>
    /// Collapses any number of requests made before the dispatcher runs into a single redraw.
    /// </summary>
    private void ScheduleRedraw()
    {
        if (_redrawScheduled)
        {
            return;
        }

        var queue = DispatcherQueue;
        // Without a dispatcher queue nothing is scheduled, and the flag stays false.
        if (queue == null)
        {
            return;
        }

        _redrawScheduled = true;
        // The callback runs later on the UI thread. For example, a rebuild raising GraphRebuilt
        // plus many CollectionChanged events in one pass yields one DrawConnections.
        if (!queue.TryEnqueue(() =>
        {
            try
            {
                if (_pendingLayoutUpdate)
                {
                    _pendingLayoutUpdate = false;
                    // Forces measure and arrange, so node containers created for a rebuilt graph
                    // have positions before TransformToVisual reads them.
                    UpdateLayout();
                }
                DrawConnections();
                UpdateIssuesHeader();
            }
            finally
            {
                // Reset in finally; if a failed draw left it true, every later ScheduleRedraw
                // would return early.
                _redrawScheduled = false;
            }
        }))
        {
            // If TryEnqueue fails the callback never runs, so the flag is cleared here to let a
            // later call retry.
            _redrawScheduled = false;
        }
    }

    /// <summary>
    /// Switches between the no-issues and has-issues visual states and fills the icon, title and
    /// subtitle from localized strings.
    /// </summary>
    private void UpdateIssuesHeader()
    {
        if (AudioFlowViewModel == null)
        {
            return;
        }

        var issueCount = AudioFlowViewModel.Issues.Count;

        if (issueCount == 0)
        {
            // No issues - show green state
            VisualStateManager.GoToState(this, "NoIssuesState", true);
            IssuesIcon.Glyph = "\uEB19";
            IssuesTitleText.Text = LocalizedString.Get("AudioFlow_Issues_NoIssues_Title");
            IssuesSubtitleText.Text = LocalizedString.Get("AudioFlow_Issues_NoIssues_Subtitle");
        }
        else
        {
            // Has issues - show red state
            VisualStateManager.GoToState(this, "HasIssuesState", true);
            IssuesIcon.Glyph = "\uF0A1"; // warning
            IssuesTitleText.Text = LocalizedString.Get("AudioFlow_Issues_Title");
            // A single issue uses its own string; any other count goes into the formatted plural
            // text.
            IssuesSubtitleText.Text = issueCount == 1
                ? LocalizedString.Get("AudioFlow_Issues_Count_Single")
                : LocalizedString.GetFormatted("AudioFlow_Issues_Count_Multiple", issueCount);

            // Update badge with attention indicator
            IssuesBadge.Value = issueCount;
            // Only show attention badge if the count has changed since last acknowledged
            IssuesBadge.Visibility = issueCount != AudioFlowViewModel.LastAcknowledgedIssueCount
                ? Visibility.Visible
                : Visibility.Collapsed;
        }
    }

    private void IssuesToggleButton_Checked(object sender, RoutedEventArgs e)
    {
        if (sender is ToggleButton button && button.IsChecked == true)
        {
            // Refreshes the header so the opened flyout shows current text.
            UpdateIssuesHeader();
            // Clear attention badge when flyout opens
            IssuesBadge.Visibility = Visibility.Collapsed;
            // Record that user has acknowledged current issues
            if (AudioFlowViewModel != null)
            {
                // Storing the current count keeps the badge hidden until the issue count changes.
                AudioFlowViewModel.LastAcknowledgedIssueCount = AudioFlowViewModel.Issues.Count;
            }
            // Show close icon, hide issues icon
            IssuesButtonCloseIcon.Visibility = Visibility.Visible;
            IssuesButtonIcon.Visibility = Visibility.Collapsed;
            // Opens the flyout attached to the toggle button.
            FlyoutBase.ShowAttachedFlyout(button);
        }
    }

    private void IssuesFlyout_Closed(object? sender, object e)
    {
        // Keeps the toggle in step when the flyout is dismissed some other way; unchecking raises
        // no Checked event, so the flyout does not reopen.
        IssuesToggleButton.IsChecked = false;
        // Hide close icon, show issues icon
        IssuesButtonCloseIcon.Visibility = Visibility.Collapsed;
        IssuesButtonIcon.Visibility = Visibility.Visible;
    }

    private void ClearSelection_Click(object sender, RoutedEventArgs e)
    {
        AudioFlowViewModel?.ClearSelectionCommand.Execute(null);
    }

    /// <summary>
    /// Any ancestor with a non-empty string Tag counts as a node, the same Tag that
    /// FindChildWithTag uses to locate nodes. A press anywhere else clears the selection through
    /// SelectNode(null).
    /// </summary>
    private void FlowContainer_PointerPressed(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
    {
        // Walk up the visual tree to check if click originated from a node in any column
        DependencyObject? current = e.OriginalSource as DependencyObject;
        while (current != null)
        {
            if (current is FrameworkElement element && element.Tag is string nodeId && !string.IsNullOrEmpty(nodeId))
            {
                // Click is within a node, don't deselect
                return;
            }
            current = VisualTreeHelper.GetParent(current);
        }

        // Click is on empty space in FlowContainer, clear selection
        AudioFlowViewModel?.SelectNode(null);
    }

    private void DrawConnections()
    {
        // Clears the dot list first because it is rebuilt from the visuals drawn below.
        StopAnimation();

        if (AudioFlowViewModel == null)
        {
            HideConnectionVisualsFrom(0);
            return;
        }

        var connections = AudioFlowViewModel.Connections;
        var hasSelection = AudioFlowViewModel.HasSelection;
        // Read from application resources, not the page's, for the color of dimmed and muted
        // lines.
        var dimmedBrush = (SolidColorBrush)((App)Microsoft.UI.Xaml.Application.Current).Resources["TextFillColorDisabledBrush"];
        var dimmedColor = dimmedBrush.Color;

        // When something is selected, draw highlighted connections last so they appear on top
        var orderedConnections = hasSelection
            ? connections.OrderBy(c => c.IsHighlighted ? 1 : 0) // Dimmed first, highlighted last
            : connections.AsEnumerable();

        var visualIndex = 0;
        foreach (var connection in orderedConnections)
        {
            var sourceElement = FindNodeElement(connection.SourceNodeId);
            var targetElement = FindNodeElement(connection.TargetNodeId);

            // A connection whose node element is not found is skipped and uses no pooled visual.
            if (sourceElement == null || targetElement == null)
            {
                continue;
            }

            Point startPoint;
            Point endPoint;

            try
            {
                // Get source transform
                var sourceTransform = sourceElement.TransformToVisual(ConnectionCanvas);
                // The curve starts at the right edge of the source, halfway down, and ends at the
                // left edge of the target, halfway down, both in canvas coordinates.
                startPoint = sourceTransform.TransformPoint(new Point(sourceElement.ActualWidth, sourceElement.ActualHeight / 2));

                // Get target transform
                var targetTransform = targetElement.TransformToVisual(ConnectionCanvas);
                endPoint = targetTransform.TransformPoint(new Point(0, targetElement.ActualHeight / 2));
            }
            catch (Exception)
            {
                // TransformToVisual can throw if elements aren't properly positioned yet
                continue;
            }

            UpdateConnectionVisual(GetConnectionVisual(visualIndex++), connection, startPoint, endPoint, hasSelection, dimmedColor);
        }

        // Example: 5 visuals used last time and 3 now collapses indices 3 and 4.
        HideConnectionVisualsFrom(visualIndex);

        // The timer runs only when at least one dot was registered.
        if (_animatedDots.Count > 0 && !_animationTimer.IsRunning)
        {
            _animationTimer.Start();
        }
    }

    /// <summary>
    /// Highlight and dimming apply only while a selection exists, and a muted connection never gets
    /// the highlight. Muted lines use the dimmed color and the dash pattern. With no selection, a
    /// line is 2 thick at opacity 0.6, or 1.0 if IsHighlighted is set.
    /// </summary>
    private void UpdateConnectionVisual(
        ConnectionVisual visual,
        AudioFlowConnectionViewModel connection,
        Point startPoint,
        Point endPoint,
        bool hasSelection,
        Color dimmedColor)
    {
        var color = GetConnectionColor(connection.ConnectionType);
        var isDimmedConnection = hasSelection && connection.IsDimmed;
        var isHighlightedConnection = hasSelection && connection.IsHighlighted && !connection.IsMuted;

        // Each glow path was added to the canvas before its main path, so it lies underneath as a
        // wide, faint halo.
        visual.Glow.Path.Visibility = isHighlightedConnection ? Visibility.Visible : Visibility.Collapsed;

        if (isHighlightedConnection)
        {
            visual.Glow.SetCurve(startPoint, endPoint);
            visual.Glow.Path.Stroke = GetStrokeBrush(color);
            visual.Glow.Path.StrokeThickness = 10;
            visual.Glow.Path.Opacity = 0.15;
        }

        visual.Main.Path.Visibility = Visibility.Visible;
        visual.Main.SetCurve(startPoint, endPoint);
        visual.Main.Path.Stroke = GetStrokeBrush(isDimmedConnection || connection.IsMuted ? dimmedColor : color);
        visual.Main.Path.StrokeThickness = isDimmedConnection ? 1.5 : isHighlightedConnection ? 3 : 2;
        // Opacity reads connection.IsHighlighted directly, so a highlighted but muted line draws
        // fully opaque, yet without glow or dot.
        visual.Main.Path.Opacity = isDimmedConnection ? 0.3 : connection.IsHighlighted ? 1.0 : 0.6;
        visual.Main.Path.StrokeDashArray = connection.IsMuted ? visual.Main.DashArray : null;

        visual.Dot.Visibility = isHighlightedConnection ? Visibility.Visible : Visibility.Collapsed;

        if (isHighlightedConnection)
        {
            visual.Dot.Fill = GetStrokeBrush(color);
            // Offsetting by 5, half the 10-pixel dot, centers the dot on the curve start.
            Canvas.SetLeft(visual.Dot, startPoint.X - 5);
            Canvas.SetTop(visual.Dot, startPoint.Y - 5);

            // The start and end points are captured now; the dot keeps following them until the
            // next redraw.
            _animatedDots.Add(new AnimatedDot(visual.Dot, startPoint, endPoint));
        }
    }

    /// <summary>
    /// Grows the pool on demand, adding glow, main and dot to the canvas in that order, so the dot
    /// sits above its line. For example, index 2 with an empty pool creates three visuals.
    /// </summary>
    private ConnectionVisual GetConnectionVisual(int index)
    {
        while (_connectionVisuals.Count <= index)
        {
            var visual = new ConnectionVisual();
            ConnectionCanvas.Children.Add(visual.Glow.Path);
            ConnectionCanvas.Children.Add(visual.Main.Path);
            ConnectionCanvas.Children.Add(visual.Dot);
            _connectionVisuals.Add(visual);
        }

        return _connectionVisuals[index];
    }

    /// <summary>
    /// Collapses the visuals rather than removing them, so they can be reused without changing
    /// canvas children.
    /// </summary>
    private void HideConnectionVisualsFrom(int startIndex)
    {
        for (var i = startIndex; i < _connectionVisuals.Count; i++)
        {
            var visual = _connectionVisuals[i];
            visual.Glow.Path.Visibility = Visibility.Collapsed;
            visual.Main.Path.Visibility = Visibility.Collapsed;
            visual.Dot.Visibility = Visibility.Collapsed;
        }
    }

    private SolidColorBrush GetStrokeBrush(Color color)
    {
        // A first use of a color creates and stores its brush; later uses return the same one.
        if (!_strokeBrushes.TryGetValue(color, out var brush))
        {
            brush = new SolidColorBrush(color);
            _strokeBrushes[color] = brush;
        }

        return brush;
    }

    /// <summary>
    /// Any other connection type falls back to the input-to-channel color.
    /// </summary>
    private Color GetConnectionColor(AudioFlowConnectionType type) =>
        type switch
        {
            AudioFlowConnectionType.InputToChannel => GetColor("AudioFlowCyanBrush"),
            AudioFlowConnectionType.ChannelToMix => GetColor("AudioFlowFuchsiaBrush"),
            AudioFlowConnectionType.MixToOutput => GetColor("AudioFlowEmeraldBrush"),
            _ => GetColor("AudioFlowCyanBrush")
        };

    /// <summary>
    /// Searches the columns in order and returns the first match, so if an id repeats across
    /// columns the earlier column wins.
    /// </summary>
    private FrameworkElement? FindNodeElement(string nodeId)
    {
        // Search in all ItemsControls
        var element = FindNodeInItemsControl(InputsItemsControl, nodeId);
        if (element != null) return element;

        element = FindNodeInItemsControl(ChannelsItemsControl, nodeId);
        if (element != null) return element;

        element = FindNodeInItemsControl(MixesItemsControl, nodeId);
        if (element != null) return element;

        element = FindNodeInItemsControl(OutputsItemsControl, nodeId);
        return element;
    }

    /// <summary>
    /// Items without a generated container are skipped, which leaves their connections undrawn.
    /// </summary>
    private static FrameworkElement? FindNodeInItemsControl(ItemsControl itemsControl, string nodeId)
    {
        for (var i = 0; i < itemsControl.Items.Count; i++)
        {
            if (itemsControl.ContainerFromIndex(i) is ContentPresenter presenter)
            {
                var element = FindChildWithTag(presenter, nodeId);
                if (element != null)
                {
                    return element;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Depth-first search that tests each child before its descendants. The parent itself is never
    /// tested.
    /// </summary>
    private static FrameworkElement? FindChildWithTag(DependencyObject parent, string tag)
    {
        var childCount = VisualTreeHelper.GetChildrenCount(parent);
        for (var i = 0; i < childCount; i++)
        {
            var child = VisualTreeHelper.GetChild(parent, i);
            if (child is FrameworkElement fe && fe.Tag is string t && t == tag)
            {
                return fe;
            }

            var result = FindChildWithTag(child, tag);
            if (result != null)
            {
                return result;
            }
        }
        return null;
    }

    private void OnAnimationTick(DispatcherQueueTimer sender, object args)
    {
        foreach (var animatedDot in _animatedDots)
        {
            // At 0.008 per tick every 16 ms, one trip takes 125 ticks, about 2 seconds.
            animatedDot.Progress += 0.008;
            if (animatedDot.Progress >= 1.0)
            {
                // Resets exactly to 0, so each loop restarts at the curve start.
                animatedDot.Progress = 0;
            }

            var point = EvaluateBezier(animatedDot.Start, animatedDot.End, animatedDot.Progress);
            Canvas.SetLeft(animatedDot.Ellipse, point.X - 5);
            Canvas.SetTop(animatedDot.Ellipse, point.Y - 5);
        }
    }

    /// <summary>
    /// Uses the same control points as BezierVisual.SetCurve, so the dot follows the drawn curve.
    /// Example: start (0,0), end (100,50), t=0.5 gives x = 0.375·40 + 0.375·60 + 0.125·100 = 50 and
    /// y = 0.375·50 + 0.125·50 = 25.
    /// </summary>
    private static Point EvaluateBezier(Point start, Point end, double t)
    {
        var control1X = start.X + (end.X - start.X) * 0.4;
        var control2X = end.X - (end.X - start.X) * 0.4;

        var p0 = start;
        var p1 = new Point(control1X, start.Y);
        var p2 = new Point(control2X, end.Y);
        var p3 = end;

        var oneMinusT = 1 - t;
        var oneMinusTSquared = oneMinusT * oneMinusT;
        var tSquared = t * t;

        var x = oneMinusT * oneMinusTSquared * p0.X +
                3 * oneMinusTSquared * t * p1.X +
                3 * oneMinusT * tSquared * p2.X +
                t * tSquared * p3.X;

        var y = oneMinusT * oneMinusTSquared * p0.Y +
                3 * oneMinusTSquared * t * p1.Y +
                3 * oneMinusT * tSquared * p2.Y +
                t * tSquared * p3.Y;

        return new Point(x, y);
    }

    /// <summary>
    /// Called before each redraw and when leaving, so no tick moves a dot whose connection has
    /// changed.
    /// </summary>
    private void StopAnimation()
    {
        _animationTimer.Stop();
        _animatedDots.Clear();
    }

    /// <summary>
    /// Keeps its figure and segment so SetCurve can change the points in place without building new
    /// geometry; the path starts collapsed.
    /// </summary>
    private sealed class BezierVisual
    {
        private readonly PathFigure _figure;
        private readonly BezierSegment _segment;

        public BezierVisual()
        {
            // Applied only to muted main lines; in XAML the dash lengths are multiples of the
            // stroke thickness.
            DashArray =
            [
                4,
                2
            ];

            _segment = new BezierSegment();
            _figure = new PathFigure
            {
                IsClosed = false
            };
            _figure.Segments.Add(_segment);

            var geometry = new PathGeometry();
            geometry.Figures.Add(_figure);

            Path = new Microsoft.UI.Xaml.Shapes.Path
            {
                Data = geometry,
                StrokeStartLineCap = PenLineCap.Round,
                StrokeEndLineCap = PenLineCap.Round,
                Visibility = Visibility.Collapsed
            };
        }

        public Microsoft.UI.Xaml.Shapes.Path Path { get; }
        public DoubleCollection DashArray { get; }

        public void SetCurve(Point start, Point end)
        {
            // Both control points sit 40% of the horizontal span inward, at their endpoint's
            // height, so the curve leaves and enters horizontally. If the target lies left of the
            // source, the offset turns negative.
            var controlOffset = (end.X - start.X) * 0.4;
            _figure.StartPoint = start;
            _segment.Point1 = new Point(start.X + controlOffset, start.Y);
            _segment.Point2 = new Point(end.X - controlOffset, end.Y);
            _segment.Point3 = end;
        }
    }

    /// <summary>
    /// Groups the glow path, main path and dot that one pooled connection slot uses on the canvas.
    /// </summary>
    private sealed class ConnectionVisual
    {
        public BezierVisual Glow { get; } = new();

        public BezierVisual Main { get; } = new();

        public Ellipse Dot { get; } = new()
        {
            Width = 10,
            Height = 10,
            IsHitTestVisible = false,
            Visibility = Visibility.Collapsed
        };
    }

    /// <summary>
    /// Progress starts at 0 and is advanced and wrapped by OnAnimationTick.
    /// </summary>
    private class AnimatedDot
    {
        public AnimatedDot(Ellipse ellipse, Point start, Point end)
        {
            Ellipse = ellipse;
            Start = start;
            End = end;
        }

        public Ellipse Ellipse { get; }
        public Point Start { get; }
        public Point End { get; }
        public double Progress { get; set; }
    }
}
