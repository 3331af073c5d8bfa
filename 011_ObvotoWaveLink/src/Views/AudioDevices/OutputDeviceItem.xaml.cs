/*
 * Backs a row control for one output device, exposing its view model, a delete command and that
 * command's parameter as bindable dependency properties. The constructor recomputes the name text
 * block's maximum width whenever the control or the unavailable label resizes, or the label's
 * visibility changes.
 */
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.UI.Xaml;
using System;
using System.Windows.Input;

namespace Obvoto.WaveLink.Views.AudioDevices;

internal sealed partial class OutputDeviceItem
{
    public static readonly DependencyProperty OutputDeviceViewModelProperty = DependencyProperty.Register(nameof(OutputDeviceViewModel), typeof(IOutputDeviceRowViewModel), typeof(OutputDeviceItem), new PropertyMetadata(null));
    public static readonly DependencyProperty DeleteCommandProperty = DependencyProperty.Register(nameof(DeleteCommand), typeof(ICommand), typeof(OutputDeviceItem), null);
    public static readonly DependencyProperty DeleteCommandParameterProperty = DependencyProperty.Register(nameof(DeleteCommandParameter), typeof(object), typeof(OutputDeviceItem), new PropertyMetadata(null));
    public IOutputDeviceRowViewModel OutputDeviceViewModel
    {
        get => (IOutputDeviceRowViewModel)GetValue(OutputDeviceViewModelProperty);
        set => SetValue(OutputDeviceViewModelProperty, value);
    }
    public ICommand DeleteCommand
    {
        get => (ICommand)GetValue(DeleteCommandProperty);
        set => SetValue(DeleteCommandProperty, value);
    }
    public object DeleteCommandParameter
    {
        get => GetValue(DeleteCommandParameterProperty);
        set => SetValue(DeleteCommandParameterProperty, value);
    }

    public OutputDeviceItem()
    {
        InitializeComponent();

        SizeChanged += (_, _) => UpdateNameTextBlockMaxWidth();

        UnavailableTextBlock.SizeChanged += (_, _) => UpdateNameTextBlockMaxWidth();
        // A visibility switch decides which branch of the width rule applies, so it triggers a
        // recompute on its own.
        UnavailableTextBlock.RegisterPropertyChangedCallback(VisibilityProperty, (_, _) => UpdateNameTextBlockMaxWidth());
    }

    /// <summary>
    /// With the label visible, the name gets the control's width minus the label width and the
    /// stack panel spacing, floored at zero; for example 200 - 60 - 8 = 132.
    /// </summary>
    private void UpdateNameTextBlockMaxWidth() => NameTextBlock.MaxWidth = UnavailableTextBlock.Visibility == Visibility.Collapsed
            ? ActualWidth
            : Math.Max(ActualWidth - UnavailableTextBlock.ActualWidth - NameStackPanel.Spacing, 0);
}
