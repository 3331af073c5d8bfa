/*
 * Presents a badge whose visibility and tooltip are computed from two dependency properties, a
 * hardware-effects-only flag and a ducking view model, together with boolean ducking state. The
 * tooltip text comes from the view model's list of inputs that duck this element, formatted
 * through localized resource keys.
 */
using System;
using System.Collections.Generic;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.ViewModels.Ducking;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Resources.FxControls;

public sealed partial class ActiveFxBadge
{
    #region VIEW PROPERTIES

    public bool IsHardwareEffectsOnly
    {
        get => (bool)GetValue(IsHardwareEffectsOnlyProperty);
        set => SetValue(IsHardwareEffectsOnlyProperty, value);
    }

    /// <summary>
    /// Defaults to false, so this flag alone never shows the badge until it is set.
    /// </summary>
    public static readonly DependencyProperty IsHardwareEffectsOnlyProperty =
        DependencyProperty.Register("IsHardwareEffectsOnly", typeof(bool), typeof(ActiveFxBadge),
                                    new PropertyMetadata(false));

    public DuckingElementViewModel IsDucking
    {
        get => (DuckingElementViewModel)GetValue(IsDuckingProperty);
        set => SetValue(IsDuckingProperty, value);
    }

    /// <summary>
    /// Defaults to null, which GetTooltip turns into an empty tooltip.
    /// </summary>
    public static readonly DependencyProperty IsDuckingProperty =
        DependencyProperty.Register("IsDucking", typeof(DuckingElementViewModel), typeof(ActiveFxBadge),
                                    new PropertyMetadata(null));

    #endregion

    #region CONSTRUCTION

    public ActiveFxBadge()
    {
        InitializeComponent();
    }

    #endregion

    #region VIEW HELPER METHODS

    /// <summary>
    /// Either flag is enough to show the badge; only false and false collapse it.
    /// </summary>
    private Visibility IsBadgeVisible(bool isDuckingActive, bool isHardwareEffectsOnly)
    {
        return isDuckingActive || isHardwareEffectsOnly ? Visibility.Visible : Visibility.Collapsed;
    }

    private string GetTooltip(DuckingElementViewModel duckingViewModel, bool isDuckingActive)
    {
        if (duckingViewModel == null)
        {
            return string.Empty;
        }

        if (!isDuckingActive)
        {
            return string.Empty;
        }

        // The count of source names picks the message: one name, two names, or the first two plus
        // the number of the rest.
        IList<string> sourceNames = duckingViewModel.GetInputsDuckingThis();
        if (sourceNames.Count == 0)
        {
            return string.Empty;
        }

        // Zero has already returned, so this branch sees exactly one name.
        if (sourceNames.Count <= 1)
        {
            return LocalizedString.GetFormatted("PostFx_RoutingCell_Ducking_Tooltip_Single", sourceNames[0]);
        }

        return sourceNames.Count == 2
                   ? LocalizedString.GetFormatted("PostFx_RoutingCell_Ducking_Tooltip_Multiple", sourceNames[0], sourceNames[1])
                   : LocalizedString.GetFormatted("PostFx_RoutingCell_Ducking_Tooltip_Overflow", sourceNames[0], sourceNames[1], sourceNames.Count - 2);
    }

    private Visibility IsDuckingBadgeVisible(bool IsDuckingActive, bool IsDuckingEnabled, bool IsHardwareEffectsEnabled)
    {
        // Visible only when ducking is both active and enabled and hardware effects are off.
        return IsHardwareEffectsEnabled || !(IsDuckingActive && IsDuckingEnabled) ? Visibility.Collapsed : Visibility.Visible;
    }

    private Visibility IsDuckingDisabledBadgeVisible(bool IsDuckingActive, bool IsDuckingEnabled, bool IsHardwareEffectsEnabled)
    {
        // Visible only when ducking is active but not enabled and hardware effects are off, so it
        // and the ducking badge are never visible together.
        return IsHardwareEffectsEnabled || !IsDuckingActive || IsDuckingEnabled ? Visibility.Collapsed : Visibility.Visible;
    }

    #endregion
}
