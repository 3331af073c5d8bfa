using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.Studio.ViewModels.InfoScreens;

namespace Obvoto.Studio.Ui.InfoScreens;

/// <summary>
/// One capability on the missing-permissions screen: a check once it is granted, else the button that requests it.
/// </summary>
public sealed partial class PermissionEntry : UserControl
{
    public static readonly DependencyProperty PermissionViewModelProperty = DependencyProperty.Register(
        nameof(PermissionViewModel), typeof(PermissionEntryViewModel), typeof(PermissionEntry), new PropertyMetadata(null));

    public PermissionEntry()
    {
        InitializeComponent();
    }

    public PermissionEntryViewModel PermissionViewModel
    {
        get => (PermissionEntryViewModel)GetValue(PermissionViewModelProperty);
        set => SetValue(PermissionViewModelProperty, value);
    }
}
