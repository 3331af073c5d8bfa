using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.ViewModels.Navigation;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Obvoto.WaveLink.Views.Resources;
using Obvoto.WaveLink.Views.Resources.Converters;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.WaveCast;

internal sealed partial class WaveCastNavigationTemplates
{
    /// <summary>
    /// Weak keys let each guard and sync die with its item, so nothing here keeps recycled or
    /// unloaded items alive.
    /// </summary>
    private readonly ConditionalWeakTable<NavigationViewItem, PresenterStateGuard> _presenterStateGuards = new();
    private readonly ConditionalWeakTable<NavigationViewItem, SelectionBackgroundSync> _selectionBackgroundSyncs = new();

    public WaveCastNavigationTemplates()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Hooks the nav item lifecycle: registers a presenter state guard and a selection background
    /// sync once per NavigationViewItem. The guard forces the "PaneAndTopLevelItemStates" visual-state
    /// group into ClosedCompactAndTopLevelItem while IsCompactMode (NotClosedCompactAndTopLevelItem
    /// otherwise). The nav presenter can reset that group, so the guard observes the group's
    /// CurrentStateChanged and re-asserts the desired state on every move.
    /// </summary>
    private void WaveCastNavigationViewItem_Loaded(object sender, RoutedEventArgs e)
    {
        if (sender is not NavigationViewItem nvi) return;

        // Loaded can fire more than once for the same item, and ConditionalWeakTable.Add throws on
        // a duplicate key, so each table is checked first.
        if (!_presenterStateGuards.TryGetValue(nvi, out _))
            _presenterStateGuards.Add(nvi, new PresenterStateGuard(nvi));
        if (!_selectionBackgroundSyncs.TryGetValue(nvi, out _))
            _selectionBackgroundSyncs.Add(nvi, new SelectionBackgroundSync(nvi));
    }

    /// <summary>
    /// In compact mode there's nowhere to navigate to until a WaveCast is connected, so a press
    /// either goes to remote or surfaces the flyout with the connect flow.
    /// </summary>
    private void WaveCastNavigationViewItem_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is not NavigationViewItem nvi) return;
        if (nvi.DataContext is not NavigationItemWaveCastSectionViewModel vm) return;
        // Outside compact mode the inline connect panel handles connecting, so the press is left
        // to normal navigation.
        if (!vm.IsCompactMode) return;

        if (vm.Connection.IsConnected)
        {
            vm.NavigateToRemoteCommand.Execute(null);
            return;
        }

        // Clears a success left over from an earlier attempt, so the flyout opens on the connect
        // flow and the handler below only reacts to a new connection.
        vm.Connection.IsJustConnected = false;

        void OnConnectionPropertyChanged(object? s, PropertyChangedEventArgs args)
        {
            if (args.PropertyName != nameof(vm.Connection.IsJustConnected)) return;
            if (!vm.Connection.IsJustConnected) return;

            // Unsubscribes before scheduling navigation, so a second true value cannot start a
            // second delayed navigation.
            vm.Connection.PropertyChanged -= OnConnectionPropertyChanged;

            // Not awaited, because the press handler has already returned by the time the
            // connection completes.
            _ = CloseFlyoutAndNavigateAsync(nvi, vm);
        }

        void OnFlyoutClosed(object? s, object args)
        {
            // If the flyout closes without connecting, this drops the listener so a connection
            // made elsewhere does not navigate. The Closed handler also removes itself, so
            // repeated presses don't stack subscriptions.
            vm.Connection.PropertyChanged -= OnConnectionPropertyChanged;
            if (s is Flyout closedFlyout)
            {
                closedFlyout.Closed -= OnFlyoutClosed;
            }
        }

        vm.Connection.PropertyChanged += OnConnectionPropertyChanged;

        // If no Flyout is attached, no Closed handler is added and the property listener stays
        // until a connection arrives.
        if (FlyoutBase.GetAttachedFlyout(nvi) is Flyout flyout)
        {
            flyout.Closed += OnFlyoutClosed;
        }

        FlyoutBase.ShowAttachedFlyout(nvi);
    }

    private static async Task CloseFlyoutAndNavigateAsync(NavigationViewItem nvi, NavigationItemWaveCastSectionViewModel vm)
    {
        // Holds the flyout on the success row, which is shown while IsJustConnected is true, for
        // 1500 ms before leaving.
        await Task.Delay(1500);

        var flyoutToHide = FlyoutBase.GetAttachedFlyout(nvi);
        // Hiding raises Closed, which runs OnFlyoutClosed and removes both handlers.
        flyoutToHide?.Hide();

        // Reset so the next time the flyout opens it shows the connect flow, not the success row.
        vm.Connection.IsJustConnected = false;
        vm.NavigateToRemoteCommand.Execute(null);
    }

    public static IconElement? GetWaveCastSectionIcon(bool isCompactMode, bool isConnected, WaveCastStability quality)
    {
        // With no icon in expanded mode, the item shows its full inline content instead.
        if (!isCompactMode) return null;

        return new FontIcon
        {
            Glyph = Resources.Converters.Converters.GetWaveCastCompactIconGlyph(isConnected, quality),
            Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["ObvotoFontIconM"]
        };
    }

    /// <summary>
    /// The selection indicator is shown only in compact mode, where the inline connected row that
    /// shows selection is collapsed.
    /// </summary>
    public static bool IsCompactSelection(bool isCompactMode, bool isSelected)
        => isCompactMode && isSelected;

    public static object? GetWaveCastSectionTooltip(bool isCompactMode, string headerTitle,
        WaveCastConnectionViewModel? connection)
    {
        // No tooltip in expanded mode, because the header and status are already visible inline.
        if (!isCompactMode) return null;

        var titleText = new TextBlock { Text = headerTitle };
        // The title shows only while disconnected. The peer name and latency panel below show only
        // while connected, so exactly one of the two is visible.
        titleText.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Source = connection,
            Path = new PropertyPath(nameof(WaveCastConnectionViewModel.IsConnected)),
            Converter = new BoolToCollapsedConverter(),
            Mode = BindingMode.OneWay
        });

        var peerName = new TextBlock();
        peerName.SetBinding(TextBlock.TextProperty, new Binding
        {
            Source = connection,
            Path = new PropertyPath(nameof(WaveCastConnectionViewModel.ResolvedConnectedPeerName)),
            Mode = BindingMode.OneWay
        });

        var latency = new TextBlock
        {
            Foreground = (Brush)Microsoft.UI.Xaml.Application.Current.Resources["TextFillColorSecondaryBrush"],
            Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources["CaptionTextBlockStyle"]
        };
        latency.SetBinding(TextBlock.TextProperty, new Binding
        {
            Source = connection,
            Path = new PropertyPath(nameof(WaveCastConnectionViewModel.LatencyDisplay)),
            Converter = new LatencyDisplayConverter(),
            Mode = BindingMode.OneWay
        });

        var statusPanel = new StackPanel { Spacing = 2 };
        statusPanel.Children.Add(peerName);
        statusPanel.Children.Add(latency);
        statusPanel.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Source = connection,
            Path = new PropertyPath(nameof(WaveCastConnectionViewModel.IsConnected)),
            Converter = new BoolToVisibleConverter(),
            Mode = BindingMode.OneWay
        });

        // StackPanel (not ToolTip.Content) so BoolToVisibility works — it needs a FrameworkElement target.
        return new StackPanel
        {
            Spacing = 2,
            Children =
            {
                titleText,
                statusPanel
            }
        };
    }

    private sealed class LatencyDisplayConverter : Microsoft.UI.Xaml.Data.IValueConverter
    {
        /// <summary>
        /// A value that is not a string reaches FormatLatency as null.
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, string language)
            => Resources.Converters.Converters.FormatLatency(value as string);

        public object? ConvertBack(object? value, Type targetType, object? parameter, string language)
            => throw new NotSupportedException();
    }

    /// <summary>
    /// Owns the per-item visual state guarantee — registered once per NavigationViewItem from Loaded.
    /// The presenter can overwrite the forced state after we set it, so this listens for state
    /// changes and reasserts the desired state on every move. The state is only assigned when the
    /// group isn't already in it, which guards against a feedback loop.
    /// </summary>
    private sealed class PresenterStateGuard
    {
        private const string ClosedCompactState = "ClosedCompactAndTopLevelItem";
        private const string NotClosedCompactState = "NotClosedCompactAndTopLevelItem";

        private readonly NavigationViewItem _item;
        private VisualStateGroup? _group;

        public PresenterStateGuard(NavigationViewItem item)
        {
            _item = item;

            // Reassert compact state if Icon is replaced — when it changes on an already-loaded
            // item no Loaded fires and the group is never re-read, leaving the item interactive again.
            item.RegisterPropertyChangedCallback(NavigationViewItem.IconProperty, (_, _) => Enforce());

            Enforce();
        }

        private void Enforce()
        {
            // DataContext may not be the section view model yet. Enforcement then waits for a
            // later state change or Icon change.
            if (_item.DataContext is not NavigationItemWaveCastSectionViewModel vm)
                return;

            if (_item.FindDescendant<NavigationViewItemPresenter>() is not { } presenter)
                return;

            // The element that owns the state groups is the presenter's first visual child.
            FrameworkElement? chrome = VisualTreeHelper.GetChildrenCount(presenter) > 0
                ? VisualTreeHelper.GetChild(presenter, 0) as FrameworkElement
                : null;
            // The group is looked up again each time because the presenter template can be
            // rebuilt. SetGroup moves the subscription to the new group.
            SetGroup(chrome is null
                ? null
                : VisualStateManager.GetVisualStateGroups(chrome)
                    .FirstOrDefault(group => group.Name == "PaneAndTopLevelItemStates"));

            var desiredState = vm.IsCompactMode ? ClosedCompactState : NotClosedCompactState;
            // GoToState raises CurrentStateChanged, which calls Enforce again. Skipping the call
            // when the state already matches stops that loop.
            if (_group?.CurrentState?.Name != desiredState)
            {
                // Full-control override (no transition): this is enforcing our own state
                // back over the presenter's reset, not animating a real navigation change.
                VisualStateManager.GoToState(presenter, desiredState, false);
            }
        }

        private void SetGroup(VisualStateGroup? group)
        {
            // Resubscribing to the same group would attach OnCurrentStateChanged twice.
            if (ReferenceEquals(group, _group)) return;

            if (_group is not null) _group.CurrentStateChanged -= OnCurrentStateChanged;
            _group = group;
            if (_group is not null) _group.CurrentStateChanged += OnCurrentStateChanged;
        }

        private void OnCurrentStateChanged(object? sender, VisualStateChangedEventArgs e) => Enforce();
    }

    /// <summary>
    /// Drives the item's own background brushes from the NativeBackground/NativeBackgroundSelected
    /// borders (and their pointer-over/pressed variants) for WaveCast compact selection — registered
    /// once per NavigationViewItem from Loaded. Outside compact mode the brushes are transparent.
    /// </summary>
    private sealed class SelectionBackgroundSync
    {
        private readonly NavigationViewItem _item;

        private readonly (SolidColorBrush OwnedBrush, Border Normal, Border Selected)[] _backgrounds;

        public SelectionBackgroundSync(NavigationViewItem item)
        {
            _item = item;
            // Each entry pairs an owned brush with its normal and selected borders, in this order:
            // rest, pointer-over, pressed. The casts rely on the XAML declaring these as
            // SolidColorBrush. The borders must exist, because this runs from Loaded once the
            // template is applied.
            _backgrounds =
            [
                ((SolidColorBrush)item.Background, FindBackground("NativeBackground")!, FindBackground("NativeBackgroundSelected")!),
                ((SolidColorBrush)item.Resources["NavigationViewItemBackgroundPointerOver"],
                    FindBackground("NativeBackgroundPointerOver")!, FindBackground("NativeBackgroundSelectedPointerOver")!),
                ((SolidColorBrush)item.Resources["NavigationViewItemBackgroundPressed"],
                    FindBackground("NativeBackgroundPressed")!, FindBackground("NativeBackgroundSelectedPressed")!)
            ];

            // Selection, compact mode or border colours can change without a reload, so every
            // input that affects the brushes triggers a recompute.
            item.RegisterPropertyChangedCallback(FrameworkElement.DataContextProperty, (_, _) => Update());
            item.RegisterPropertyChangedCallback(NavigationViewItem.IconProperty, (_, _) => Update());
            item.RegisterPropertyChangedCallback(NavigationViewItemSelectionIndicator.IsVisibleProperty, (_, _) => Update());

            foreach (var (_, normal, selected) in _backgrounds)
            {
                // Theme or template changes can swap the border brushes, so the owned colours
                // follow them.
                normal.RegisterPropertyChangedCallback(Border.BackgroundProperty, (_, _) => Update());
                selected.RegisterPropertyChangedCallback(Border.BackgroundProperty, (_, _) => Update());
            }

            Update();
        }

        private Border? FindBackground(string name) => (Border?)_item.FindName(name);

        private void Update()
        {
            if (_item.DataContext is not NavigationItemWaveCastSectionViewModel vm) return;

            foreach (var (ownedBrush, normal, selected) in _backgrounds)
            {
                // Selection comes from the view model's ConnectedItem, not the item's own
                // IsSelected.
                var active = vm.ConnectedItem.IsSelected ? selected : normal;
                // The colour is copied into the owned brush rather than replacing the brush, so
                // every reference to Background and the two resource keys updates together. A
                // border whose background is not a SolidColorBrush gives Transparent.
                ownedBrush.Color = vm.IsCompactMode
                    ? (active.Background as SolidColorBrush)?.Color ?? Colors.Transparent
                    : Colors.Transparent;
            }
        }
    }
}
