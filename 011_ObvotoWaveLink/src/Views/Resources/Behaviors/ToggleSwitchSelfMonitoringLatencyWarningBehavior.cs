/*
 * Opens a teaching tip beside a toggle switch to warn about self-monitoring latency, or waits for
 * a later signal that it should open. The constructor acts only when the helper says the device
 * type applies. It then requires all triggers to map to one context and sets the tip's title,
 * subtitle and placement from that context. OnAttached anchors the tip to the switch. It opens the
 * tip at once for ShowAlways. For ShowDefault it opens the tip when the helper agrees and its
 * latest event matches, and otherwise subscribes to the helper's Show event. Openings under
 * ShowDefault are reported back through NotifyShown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.Xaml.Interactivity;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.Views.Resources.Behaviors;

internal class ToggleSwitchSelfMonitoringLatencyWarningBehavior : Behavior<ToggleSwitch>
{
    private readonly TeachingTip _teachingTip;
    /// <summary>
    /// May be null; then all three derived flags are false, so the tip is only anchored and never
    /// opened.
    /// </summary>
    private readonly ShouldShowSelfMonitoringLatencyWarningHelper? _shouldShowHelper;
    private readonly IList<SelfMonitoringLatencyWarningTrigger> _triggersToShowFor;
    private readonly ILocalizationManager _localizationManager;
    private readonly string _filterConfigID;
    /// <summary>
    /// Left at its default value when the device type does not apply, because the constructor
    /// returns early.
    /// </summary>
    private readonly SelfMonitoringLatencyWarningContext _context;

    private bool AppliesForWaveDeviceType => this._shouldShowHelper?.AppliesForWaveDeviceType == true;

    private bool ShowAlways => this._shouldShowHelper?.Option == SelfMonitoringLatencyWarningOption.ShowAlways;

    private bool ShowDefault => this._shouldShowHelper?.Option == SelfMonitoringLatencyWarningOption.ShowDefault;

    public ToggleSwitchSelfMonitoringLatencyWarningBehavior(TeachingTip teachingTip,
                                                             ShouldShowSelfMonitoringLatencyWarningHelper? shouldShowHelper,
                                                             IList<SelfMonitoringLatencyWarningTrigger> triggersToShowFor,
                                                             ILocalizationManager localizationManager,
                                                             string filterConfigID)
    {
        this._teachingTip = teachingTip;
        this._shouldShowHelper = shouldShowHelper;
        this._triggersToShowFor = triggersToShowFor;
        this._localizationManager = localizationManager;
        this._filterConfigID = filterConfigID;

        if (!this.AppliesForWaveDeviceType)
        {
            return;
        }

        var contexts = triggersToShowFor.Select(ShouldShowSelfMonitoringLatencyWarningHelper.GetContext).Distinct().ToList();
        // Two triggers whose contexts differ give Count 2 and throw; an empty trigger list gives
        // Count 0 and throws as well.
        if (contexts.Count != 1)
        {
            throw new ArgumentException("All triggers must correspond to the same context to ensure consistent warning content.", nameof(triggersToShowFor));
        }

        this._context = contexts.Single();
        this._teachingTip.Title = this._localizationManager.Get(@"SelfMonitoringLatencyBySoftwareEffects_Title");
        // Any context other than Effects gets the slider description.
        this._teachingTip.Subtitle = this._context == SelfMonitoringLatencyWarningContext.Effects
            ? this._localizationManager.Get(@"SelfMonitoringLatencyBySoftwareEffects_Desc_EffectList")
            : this._localizationManager.Get(@"SelfMonitoringLatencyBySoftwareEffects_Desc_Slider");
        this._teachingTip.PreferredPlacement = TeachingTipPlacementMode.Left;
    }

    protected override void OnAttached()
    {
        base.OnAttached();

        // Set before the applicability check, so the tip is anchored to the switch even when it
        // will never open.
        this._teachingTip.Target = this.AssociatedObject;

        if (!this.AppliesForWaveDeviceType)
        {
            return;
        }

        if (this.ShowAlways)
        {
            this._teachingTip.IsOpen = true;
            return;
        }

        if (!this.ShowDefault)
        {
            return;
        }

        // Both checks must pass: the helper's per-context decision and a match of its most recent
        // event against this switch's triggers.
        this._teachingTip.IsOpen = this._shouldShowHelper?.ShouldShow(this._context) == true
                                    && this.AreEventArgsMatching(this._shouldShowHelper.LatestEventArgs);

        if (this._teachingTip.IsOpen)
        {
            this._shouldShowHelper?.NotifyShown(this._context);
        }
        else
        {
            // If all conditions for the warning are met this becomes true.
            if (this._shouldShowHelper != null)
            {
                // Subscribes only when the tip did not open here, so a later matching event can
                // still open it.
                this._shouldShowHelper.Show += this.OnShouldShowSelfMonitoringLatencyWarningChanged;
            }
        }
    }

    protected override void OnDetaching()
    {
        this._teachingTip.Target = null;

        if (this._shouldShowHelper != null)
        {
            this._shouldShowHelper.Show -= this.OnShouldShowSelfMonitoringLatencyWarningChanged;
        }

        base.OnDetaching();
    }

    private void OnShouldShowSelfMonitoringLatencyWarningChanged(object? sender, SelfMonitoringLatencyWarningEventArgs e)
    {
        if (this.ShowDefault == false)
        {
            return;
        }

        // The IsOpen check keeps repeated events from calling NotifyShown again while the tip is
        // already showing.
        if (this._teachingTip.IsOpen == false && this.AreEventArgsMatching(e))
        {
            this._teachingTip.IsOpen = true;
            this._shouldShowHelper?.NotifyShown(this._context);
        }
    }

    private bool AreEventArgsMatching(SelfMonitoringLatencyWarningEventArgs? e)
    {
        if (!this.ShowDefault)
        {
            return false;
        }

        // The event's trigger must be in this switch's list. An IsAudioEffectActive event also
        // needs this switch's filter config ID, so an event for another filter's effect is
        // ignored.
        return e != null
               && this._triggersToShowFor.Contains(e.Trigger)
               && (e.Trigger != SelfMonitoringLatencyWarningTrigger.IsAudioEffectActive || e.FilterConfigID == this._filterConfigID);
    }
}
