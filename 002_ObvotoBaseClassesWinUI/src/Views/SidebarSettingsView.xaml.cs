using System;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.BaseClasses.WinUI.Views;

/// <summary>
/// Reorder and hide the sidebar sections.
/// </summary>
/// <remarks>
/// The sections editor. The row grammar is the shared
/// <see cref="SidebarEditorListInteraction"/>.
///
/// The view creates the editor when the page navigates to it or is loaded,
/// and disposes it when the page navigates away or is unloaded, so it exists
/// for as long as the page is visible.
/// </remarks>
public sealed partial class SidebarSettingsView : Page
{
    private readonly ListViewDropSlot _dropSlot;

    /// <summary>
    /// Gets the editor, or <see langword="null"/> while the page is not visible.
    /// </summary>
    private SidebarEditorViewModel? Editor { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="SidebarSettingsView"/> class.
    /// </summary>
    public SidebarSettingsView()
    {
        // This assigns DropSlot and SectionsList, so it must run before the drop slot is built.
        InitializeComponent();

        // One indicator serves the section list and every header's entry list.
        _dropSlot = new ListViewDropSlot(this.DropSlot);
    }

    /// <inheritdoc />
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // Loaded may already have created the editor; ??= keeps that one instead of replacing it
        // and leaving it undisposed.
        this.Editor ??= CreateEditor();

        base.OnNavigatedTo(e);
    }

    /// <inheritdoc />
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        this.ReleaseEditor();
    }

    /// <summary>
    /// Creates the editor, exactly as the navigation path creates it.
    /// </summary>
    private static SidebarEditorViewModel CreateEditor() =>
        ApplicationBase.Current.Services.GetRequiredService<Func<SidebarEditorViewModel>>()();

    /// <summary>
    /// Creates the editor when the page is loaded without a navigation having done it.
    /// </summary>
    /// <param name="sender">The page.</param>
    /// <param name="e">The routed event data.</param>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Navigation already created the editor; a second one would replace it without disposing
        // it.
        if (this.Editor is not null)
        {
            return;
        }

        this.Editor = CreateEditor();

        // the bindings were materialized against no editor
        this.Bindings.Update();
    }

    /// <summary>
    /// Releases the editor when the page leaves the visual tree.
    /// </summary>
    /// <param name="sender">The page.</param>
    /// <param name="e">The routed event data.</param>
    private void OnUnloaded(object sender, RoutedEventArgs e) => this.ReleaseEditor();

    /// <summary>
    /// Releases the editor, if there is one.
    /// </summary>
    private void ReleaseEditor()
    {
        this.Editor?.Dispose();
        // Clearing the editor lets the next navigation or load create a fresh one, and makes the
        // second release a no-op when both navigating away and unloading fire.
        this.Editor = null;
    }

    #region Interaction

    /// <summary>
    /// The section list and each header's nested entry list both route here; SectionsList is always
    /// passed as the root, whichever list raised the event.
    /// </summary>
    private void List_DragItemsStarting(object sender, DragItemsStartingEventArgs e) =>
        SidebarEditorListInteraction.OnDragItemsStarting(this.SectionsList, _dropSlot, (ListViewBase)sender, e);

    private void List_DragItemsCompleted(ListViewBase sender, DragItemsCompletedEventArgs args) =>
        SidebarEditorListInteraction.OnDragItemsCompleted(this.SectionsList, _dropSlot, sender, args);

    private void List_ContainerContentChanging(ListViewBase sender, ContainerContentChangingEventArgs args) =>
        SidebarEditorListInteraction.OnContainerContentChanging(args);

    private void List_PreviewKeyDown(object sender, KeyRoutedEventArgs e) => SidebarEditorListInteraction.OnPreviewKeyDown(e);

    private void List_ContextRequested(UIElement sender, ContextRequestedEventArgs args) =>
        SidebarEditorListInteraction.OnContextRequested(args);

    private void Row_PointerEntered(object sender, PointerRoutedEventArgs e) => SidebarEditorListInteraction.SetHoverOverlay(sender, true);

    private void Row_PointerExited(object sender, PointerRoutedEventArgs e) => SidebarEditorListInteraction.SetHoverOverlay(sender, false);

    #endregion
}
