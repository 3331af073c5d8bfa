/*
 * Code-behind for a WinUI user control that holds a script-selection view model in a dependency
 * property and forwards sort menu clicks to that view model's browser. Menu items carry their sort
 * choice as a string Tag. The four predicate methods each report whether a given sort field equals
 * one fixed value.
 */
namespace Obvoto.Prompter.Views.Content.Script;

using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.ViewModels;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;

public sealed partial class ScriptControl : UserControl
{
    /// <summary>
    /// Registered with a null default, so the click handlers below rely on the view model being set
    /// before any menu item is clicked.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel),
        typeof(ScriptSelectionViewModel),
        typeof(ScriptControl),
        new PropertyMetadata(null));

    public ScriptSelectionViewModel? ViewModel
    {
        get => (ScriptSelectionViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public ScriptControl()
    {
        this.InitializeComponent();
    }

    private void SortFieldFlyoutItem_Click(object sender, RoutedEventArgs e)
    {
        // Clicks from senders without a string Tag are ignored.
        if (sender is MenuFlyoutItem { Tag: string tag })
        {
            ViewModel!.Browser.SetSortField(tag);
        }
    }

    private void SortDirectionFlyoutItem_Click(object sender, RoutedEventArgs e)
    {
        // The Tag must parse as a Boolean, such as "True" for descending; any other tag is
        // ignored.
        if (sender is MenuFlyoutItem { Tag: string tag } && bool.TryParse(tag, out bool isDescending))
        {
            ViewModel!.Browser.SetSortDirection(isDescending);
        }
    }

    private bool IsLastModifiedSortFieldSelected(ScriptLibrarySortField selectedField) => selectedField == ScriptLibrarySortField.LastModified;

    private bool IsDateCreatedSortFieldSelected(ScriptLibrarySortField selectedField) => selectedField == ScriptLibrarySortField.DateCreated;

    private bool IsNameSortFieldSelected(ScriptLibrarySortField selectedField) => selectedField == ScriptLibrarySortField.Name;

    private bool IsLocationSortFieldSelected(ScriptLibrarySortField selectedField) => selectedField == ScriptLibrarySortField.Location;
}
