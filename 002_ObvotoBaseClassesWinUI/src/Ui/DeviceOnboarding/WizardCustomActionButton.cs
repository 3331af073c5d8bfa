/*
 * Describes one extra wizard button for binding. The MVVM Toolkit generator implements each
 * partial property so that setting it raises PropertyChanged, which lets a bound view track the
 * button's changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows.Input;

namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

public partial class WizardCustomActionButton : ObservableObject
{
    [ObservableProperty]
    public partial ICommand? Command { get; set; }

    [ObservableProperty]
    public partial object? ButtonContent { get; set; }

    [ObservableProperty]
    public partial bool IsVisible { get; set; }

    [ObservableProperty]
    public partial Microsoft.UI.Xaml.Style? ButtonStyle { get; set; }

    [ObservableProperty]
    public partial string? AutomationId { get; set; }
}
