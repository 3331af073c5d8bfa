/*
 * Hosts the self-monitoring settings for a device view model held in a dependency property. Each
 * time that property changes, the toggle switch's attached behaviors are replaced with a single
 * latency-warning teaching-tip behavior built from the new model. The private helpers derive the
 * direct-monitor slider's style, tick frequency, tick placement, snapping mode and the mic and PC
 * icon sides from the model's device type. A null model gets the same values as a non-OsMixer
 * device.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.WinUI.Animations;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.Views.Resources.Behaviors;
using Obvoto.WaveLink.Views.Resources.Properties;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Xaml.Interactivity;
using WinRT;

namespace Obvoto.WaveLink.Views.Resources;

public sealed partial class SelfMonitoringControl : UserControl
{
    /// <summary>
    /// Generated once per instance as 32 hex digits with no hyphens, so each control instance gets
    /// its own distinct value.
    /// </summary>
    private string VolumeCurveGroupName { get; } = Guid.NewGuid().ToString("N");

    public SelfMonitoringControl()
    {
        InitializeComponent();
    }

    public ObvotoDeviceViewModel? ObvotoDeviceViewModel
    {
        get => (ObvotoDeviceViewModel?)GetValue(ObvotoDeviceViewModelProperty);
        set => SetValue(ObvotoDeviceViewModelProperty, value);
    }

    public static readonly DependencyProperty ObvotoDeviceViewModelProperty = DependencyProperty.Register(
        nameof(ObvotoDeviceViewModel), typeof(ObvotoDeviceViewModel), typeof(SelfMonitoringControl),
        new PropertyMetadata(null, OnObvotoDeviceViewModelChanged));

    private Style GetDirectMonitorSliderStyle(ObvotoDeviceViewModel? obvotoDeviceViewModel)
    {
        if (obvotoDeviceViewModel is { WaveDeviceType: WaveDeviceType.OsMixer })
            return (Style)App.Current.Resources["NormalizedSlider10StepsRatioTooltip"];
        return (Style)App.Current.Resources["NormalizedSlider"];
    }

    /// <summary>
    /// OsMixer devices get ticks every 0.1, paired with Ticks snapping and inline tick marks. Every
    /// other device gets 0, which pairs with StepValues snapping and no tick marks.
    /// </summary>
    private double GetDirectMonitorTickFrequency(ObvotoDeviceViewModel? obvotoDeviceViewModel)
    {
        if (obvotoDeviceViewModel is { WaveDeviceType: WaveDeviceType.OsMixer }) return 0.1;
        return 0;
    }

    private TickPlacement GetDirectMonitorTickPlacement(ObvotoDeviceViewModel? obvotoDeviceViewModel)
    {
        if (obvotoDeviceViewModel is { WaveDeviceType: WaveDeviceType.OsMixer })
            return TickPlacement.Inline;
        return TickPlacement.None;
    }

    private SliderSnapsTo GetDirectMonitorSnapsTo(ObvotoDeviceViewModel? obvotoDeviceViewModel)
    {
        if (obvotoDeviceViewModel is { WaveDeviceType: WaveDeviceType.OsMixer })
            return SliderSnapsTo.Ticks;
        return SliderSnapsTo.StepValues;
    }

    private HorizontalAlignment GetMicIconAlignment(ObvotoDeviceViewModel? ObvotoDeviceViewModel)
    {
        if (ObvotoDeviceViewModel == null) return HorizontalAlignment.Left;
        if (ObvotoDeviceViewModel.WaveDeviceType.IsMicPcMixInverted())
            return HorizontalAlignment.Right;
        return HorizontalAlignment.Left;
    }

    /// <summary>
    /// Always the opposite side of the mic icon. A null model puts the mic Left and the PC Right.
    /// </summary>
    private HorizontalAlignment GetPcIconAlignment(ObvotoDeviceViewModel? ObvotoDeviceViewModel)
    {
        if (GetMicIconAlignment(ObvotoDeviceViewModel) == HorizontalAlignment.Left)
            return HorizontalAlignment.Right;
        return HorizontalAlignment.Left;
    }

    /// <summary>
    /// This static callback receives the owning instance as d, so it casts d before rebuilding that
    /// control's behaviors.
    /// </summary>
    private static void OnObvotoDeviceViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (SelfMonitoringControl)d;
        control.SetToggleBehavior();
    }

    private void SetToggleBehavior()
    {
        var toggleBehavior = Interaction.GetBehaviors(ToggleSwitchControl.ToggleSwitch);

        // Clearing first keeps behaviors from stacking when the view model is set again.
        toggleBehavior.Clear();

        // Add new behaviors
        var localizationManager = App.Current.Services.GetRequiredService<ILocalizationManager>();
        // Each rebuild wires the teaching tip to the new model's warning helper. The behavior gets
        // two triggers: direct-monitor volume and whether VST effects are included in direct
        // monitoring.
        var selfMonitoringTeachingTipBehavior = new ToggleSwitchSelfMonitoringLatencyWarningBehavior(TeachingTip,
            ObvotoDeviceViewModel!.ShouldShowSelfMonitoringLatencyWarningHelper,
            new[] { SelfMonitoringLatencyWarningTrigger.DirectMonitorVolume, SelfMonitoringLatencyWarningTrigger.AreVstEffectsIncludedInDirectMonitoring },
            localizationManager, null);

        toggleBehavior.Add(selfMonitoringTeachingTipBehavior);
    }
}
