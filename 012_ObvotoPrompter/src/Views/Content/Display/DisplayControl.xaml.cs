/*
 * A WinUI user control that exposes a bindable display settings view model and opens the Windows
 * Display settings page when its click handler runs.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.Prompter.ViewModels.Content.Display;

namespace Obvoto.Prompter.Views.Content.Display;

public sealed partial class DisplayControl : UserControl
{
    /// <summary>
    /// Registered with a null default so XAML can bind a view model; the property wrapper below
    /// only forwards to GetValue and SetValue.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(DisplaySettingsViewModel), typeof(DisplayControl), new PropertyMetadata(null));

    public DisplaySettingsViewModel? ViewModel
    {
        get => (DisplaySettingsViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public DisplayControl()
    {
        InitializeComponent();
    }

    private async void OnOpenDisplaySettingsClicked(object sender, RoutedEventArgs e)
    {
        // The ms-settings:display URI opens the Display page of the Windows Settings app, and the
        // launch result is not checked.
        await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:display"));
    }
}
