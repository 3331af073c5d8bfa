/*
 * A WinUI user control for a ducking table, bound to a DuckingTableViewModel held in a dependency
 * property. It builds a localized heading from an input name and keeps the view model's select-all
 * state in step with the select-all check box, both on load and when the box turns indeterminate.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.ViewModels.Ducking;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.Resources.FxControls;

public sealed partial class DuckingTable : UserControl
{
    // Using a DependencyProperty as the backing store for ViewModel.  This enables animation, styling, binding, etc...
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(DuckingTableViewModel), typeof(DuckingTable), null);
    
    public DuckingTableViewModel ViewModel
    {
        set => SetValue(ViewModelProperty, value);
        get => (DuckingTableViewModel) GetValue(ViewModelProperty);
    }

    public DuckingTable()
    {
        InitializeComponent();
    }

    private string GetTitle(string inputName)
    {
        return LocalizedString.GetFormatted("DuckingTable_Heading", inputName);
    }

    /// <summary>
    /// If SelectAllDucked is true when the box goes indeterminate, it is set to false, so the view
    /// model does not still report all inputs as ducked.
    /// </summary>
    private void OnSelectAllCheckBoxIndeterminate(object sender, RoutedEventArgs e)
    {
        if (ViewModel?.SelectAllDucked == true)
        {
            ViewModel.SelectAllDucked = false;
        }
    }

    /// <summary>
    /// Refreshes the select-all button once loaded; the null-conditional call does nothing if no
    /// view model is bound yet.
    /// </summary>
    private void DuckingTable_Loaded(object sender, RoutedEventArgs e)
    {
        ViewModel?.UpdateSelectAllButton();
    }
}
