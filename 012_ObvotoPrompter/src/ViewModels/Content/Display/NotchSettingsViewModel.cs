using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using static Obvoto.Prompter.Configuration.GlobalDefinitions;
using Obvoto.Prompter.Services;

namespace Obvoto.Prompter.ViewModels.Content.Display;

/// <summary>
/// Bindable snapshot of the user's notch placement, stored as percentages
/// relative to the active display and persisted through
/// <see cref="IPrompterWindowPlacementService"/>.
/// </summary>
internal sealed partial class NotchSettingsViewModel : ObservableObject
{
    private readonly IPrompterWindowPlacementService _placementService;
    private readonly Action _reapplyWindowPlacement;
    /// <summary>
    /// Stays false while the constructor seeds the sliders, so those assignments neither write to
    /// the service nor move the window.
    /// </summary>
    private readonly bool _isInitialized;

    /// <summary>
    /// Seeds each bound slider from the <see cref="IPrompterWindowPlacementService"/>.
    /// The seed assignments run before <see cref="_isInitialized"/> flips on so they do not bounce back to the
    /// service. <paramref name="reapplyWindowPlacement"/> re-applies the window placement after a change.
    /// </summary>
    internal NotchSettingsViewModel(IPrompterWindowPlacementService placementService, Action reapplyWindowPlacement)
    {
        _placementService = placementService;
        _reapplyWindowPlacement = reapplyWindowPlacement;

        // Seeding runs through the property setters, so each change handler fires; the handlers
        // return early until _isInitialized is set below.
        HorizontalPositionPercent = placementService.NotchHorizontalPositionPercent;
        TopOffsetPercent = placementService.NotchTopOffsetPercent;
        WidthPercent = placementService.NotchWidthPercent;
        HeightPercent = placementService.NotchHeightPercent;
        _isInitialized = true;
    }

    /// <summary>
    /// Horizontal position of the notch as a percentage of the display width.
    /// Persisted via <see cref="IPrompterWindowPlacementService"/>.
    /// </summary>
    [ObservableProperty]
    public partial double HorizontalPositionPercent { get; set; }

    /// <summary>
    /// Distance from the top of the display to the top of the notch window as a percentage of the display
    /// height. Persisted via <see cref="IPrompterWindowPlacementService"/>.
    /// </summary>
    [ObservableProperty]
    public partial double TopOffsetPercent { get; set; }

    /// <summary>
    /// Notch window width as a percentage of the display's width. The value is
    /// clamped through <see cref="WindowStateDefinitions.ClampNotchWidthPercent"/> and persisted via
    /// <see cref="IPrompterWindowPlacementService"/>.
    /// </summary>
    [ObservableProperty]
    public partial double WidthPercent { get; set; }

    /// <summary>
    /// Notch window height as a percentage of the display's height. The value is
    /// clamped through <see cref="WindowStateDefinitions.ClampNotchHeightPercent"/> and persisted via
    /// <see cref="IPrompterWindowPlacementService"/>.
    /// </summary>
    [ObservableProperty]
    public partial double HeightPercent { get; set; }

    /// <summary>
    /// Minimum notch dimension as a percentage of the display's corresponding axis, shared by the width and
    /// height sliders.
    /// </summary>
    public double MinSizePercent => 5d;

    /// <summary>
    /// Maximum notch width as a percentage of the display's width.
    /// </summary>
    public double MaxWidthPercent => 75d;

    /// <summary>
    /// Maximum notch height as a percentage of the display's height.
    /// </summary>
    public double MaxHeightPercent => 35d;

    /// <summary>
    /// The defaults are assigned one by one, so placement is persisted and reapplied up to four
    /// times. Width 30 and height 10 lie inside the 5–75 and 5–35 slider bounds.
    /// </summary>
    [RelayCommand]
    private void RestoreDefaults()
    {
        HorizontalPositionPercent = 50d;
        TopOffsetPercent = 0d;
        WidthPercent = 30d;
        HeightPercent = 10d;
    }

    private void ApplyPlacement()
    {
        // NaN values, such as from a cleared number box, are neither persisted nor applied.
        if (!_isInitialized || double.IsNaN(HorizontalPositionPercent) || double.IsNaN(TopOffsetPercent))
        {
            return;
        }

        // Write the new placement through the service before reapplying it on the window.
        _placementService.UpdateNotchPlacement(HorizontalPositionPercent, TopOffsetPercent);
        _reapplyWindowPlacement();
    }

    partial void OnHorizontalPositionPercentChanged(double value) => ApplyPlacement();
    partial void OnTopOffsetPercentChanged(double value) => ApplyPlacement();

    partial void OnWidthPercentChanged(double value)
    {
        // Ignore the construction-time seed and invalid (NaN / non-positive) values.
        if (!_isInitialized || double.IsNaN(value) || value <= 0)
        {
            return;
        }

        // Snap to the permitted range. The corrective `WidthPercent = clamped` re-enters
        // `OnWidthPercentChanged`; the second pass sees an equal value and proceeds normally.
        double clamped = WindowStateDefinitions.ClampNotchWidthPercent(value);

        // The corrective assignment re-enters this handler; returning here makes the re-entry do
        // the single persist and reapply. For example, 90 might clamp to 75, and the second pass
        // then persists 75.
        if (clamped != value)
        {
            WidthPercent = clamped;
            return;
        }

        // Persist the new width through the placement service, then re-apply the window placement.
        _placementService.UpdateNotchWidthPercent(value);
        _reapplyWindowPlacement();
    }

    partial void OnHeightPercentChanged(double value)
    {
        // Same guard as the width handler.
        if (!_isInitialized || double.IsNaN(value) || value <= 0)
        {
            return;
        }

        // Snap to the permitted range. The corrective `HeightPercent = clamped` re-enters this
        // handler; the second pass sees an equal value and proceeds normally.
        double clamped = WindowStateDefinitions.ClampNotchHeightPercent(value);

        // Zero or negative heights are ignored, not clamped, so the last valid height stays
        // persisted.
        if (clamped != value)
        {
            HeightPercent = clamped;
            return;
        }

        // Persist the new height through the placement service, then re-apply the window placement.
        _placementService.UpdateNotchHeightPercent(value);
        _reapplyWindowPlacement();
    }
}
