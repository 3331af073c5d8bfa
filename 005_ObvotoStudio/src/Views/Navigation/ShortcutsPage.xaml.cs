/*
 * Code-behind for a page showing a table of shortcuts. Navigation supplies or resolves a view
 * model, and compiled bindings are started and stopped around it. Static helpers turn view-model
 * state into table widths, visibilities and sort glyph strings.
 */
using System;
using Obvoto.Studio.ViewModels.Navigation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.Studio.Views.Navigation;

internal sealed partial class ShortcutsPage : Page
{
    /// <summary>
    /// Lower bound for the table width: TableWidth(500) gives 668, while TableWidth(900) gives 900,
    /// so a narrow viewport never squeezes the table below this width.
    /// </summary>
    private const double MinTableWidth = 668;

    /// <summary>
    /// While this is false, IsMissingPart returns false for any input, so all three missing-part
    /// warnings stay hidden.
    /// </summary>
    private const bool ShowMissingPartWarnings = false;

    private const string SortAscendingGlyph = "\uE70E";
    private const string SortDescendingGlyph = "\uE70D";

    public ShortcutsPage()
    {
        InitializeComponent();
    }

    private ShortcutsPageViewModel ViewModel { get; set; }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A view model passed as the navigation parameter is used first; otherwise one is resolved
        // from the app's service provider, which throws if none is registered.
        this.ViewModel = e.Parameter as ShortcutsPageViewModel ?? App.Current.Services.GetRequiredService<ShortcutsPageViewModel>();
        // Initialized only after ViewModel is assigned, so the compiled bindings read the new
        // instance.
        this.Bindings.Initialize();
        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Tracking stops before disposal so the bindings do not react to the view model while it
        // is being torn down.
        this.Bindings.StopTracking();
        this.ViewModel?.Dispose();
        this.ViewModel = null;
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Visible only when devices exist but no bindings do; any other combination collapses the
    /// hint.
    /// </summary>
    internal Visibility HintVisibility(bool hasDevices, bool hasBindings) =>
        hasDevices && !hasBindings ? Visibility.Visible : Visibility.Collapsed;

    internal static double TableWidth(double viewportWidth) => Math.Max(viewportWidth, MinTableWidth);

    private void OnShortcutsTableScrollViewerSizeChanged(object sender, SizeChangedEventArgs e) =>
        this.ShortcutsTable.Width = TableWidth(e.NewSize.Width);

    internal static bool IsMissingDeviceWarningVisible(bool needsCompletion, ShortcutBindingGap missingParts) =>
        IsMissingPart(needsCompletion, missingParts, ShortcutBindingGap.Device);

    internal static bool IsMissingActionWarningVisible(bool needsCompletion, ShortcutBindingGap missingParts) =>
        IsMissingPart(needsCompletion, missingParts, ShortcutBindingGap.Action);

    internal static bool IsMissingShortcutWarningVisible(bool needsCompletion, ShortcutBindingGap missingParts) =>
        IsMissingPart(needsCompletion, missingParts, ShortcutBindingGap.Shortcut);

    /// <summary>
    /// HasFlag tests one flag within the combined gaps, e.g. Device|Shortcut matches Device and
    /// Shortcut but not Action.
    /// </summary>
    private static bool IsMissingPart(bool needsCompletion, ShortcutBindingGap missingParts, ShortcutBindingGap part) =>
        ShowMissingPartWarnings && needsCompletion && missingParts.HasFlag(part);

    internal static string SortGlyph(bool descending) => descending ? SortDescendingGlyph : SortAscendingGlyph;

    internal static Visibility DeviceSortGlyphVisibility(ShortcutSortColumn column) =>
        ColumnGlyphVisibility(column, ShortcutSortColumn.Device);

    internal static Visibility ActionSortGlyphVisibility(ShortcutSortColumn column) =>
        ColumnGlyphVisibility(column, ShortcutSortColumn.Action);

    internal static Visibility ShortcutSortGlyphVisibility(ShortcutSortColumn column) =>
        ColumnGlyphVisibility(column, ShortcutSortColumn.Shortcut);

    /// <summary>
    /// Only the header equal to the current sort column shows its glyph; every other header is
    /// collapsed.
    /// </summary>
    private static Visibility ColumnGlyphVisibility(ShortcutSortColumn column, ShortcutSortColumn header) =>
        column == header ? Visibility.Visible : Visibility.Collapsed;
}
