using System;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Represents a selectable flashback length option (for the UI).
/// </summary>
public struct FlashbackLengthOption
{
    /// <summary>
    /// Converts an integer into a FlashbackLengthOption.
    /// </summary>
    public static implicit operator FlashbackLengthOption(int i) => new(i);

    /// <summary>
    /// Gets or sets the length in seconds (used internally for calculations).
    /// </summary>
    public int LengthInSeconds { get; set; }

    /// <summary>
    /// Gets the name for display.
    /// </summary>
    public string Name => ToString();

    /// <summary>
    /// Initializes a new option with the given length in seconds.
    /// </summary>
    public FlashbackLengthOption(int lengthInSeconds)
    {
        LengthInSeconds = lengthInSeconds;
    }

    /// <summary>
    /// Converts the length option to a string representation.
    /// </summary>
    public override string ToString()
    {
        // The strict > keeps 60 as "60 seconds". A length is shown in minutes only when it is a
        // whole number of minutes: 5400 gives "90 minutes", and 90 gives "90 seconds".
        if (LengthInSeconds > 60 && (LengthInSeconds % 60) == 0)
        {
            return $"{LengthInSeconds / 60} minutes";
        }
        // Zero and negative lengths also land here, so a default option reads "0 seconds".
        return $"{LengthInSeconds} seconds";
    }

    /// <summary>
    /// Options are equal when their lengths match, so an option built from 300 equals the default
    /// selection.
    /// </summary>
    public static bool operator ==(FlashbackLengthOption t1, FlashbackLengthOption t2)
    {
        return t1.LengthInSeconds == t2.LengthInSeconds;
    }

    public static bool operator !=(FlashbackLengthOption t1, FlashbackLengthOption t2)
    {
        return !(t1 == t2);
    }

    public override bool Equals(object? obj)
    {
        if (obj is FlashbackLengthOption option)
        {
            return this == option;
        }

        return false;
    }

    /// <summary>
    /// Computes a scaled length option.
    /// </summary>
    public FlashbackLengthOption GetScaled(double scale)
    {
        // The cast truncates toward zero. For example, 90 * 0.5 gives 45, and 100 * 0.333 gives
        // 33.
        return new FlashbackLengthOption((int)(LengthInSeconds * scale));
    }

    /// <summary>
    /// Computes a maximum of two options.
    /// </summary>
    public static FlashbackLengthOption Max(FlashbackLengthOption t1, FlashbackLengthOption t2)
    {
        // On a tie, t1 is returned.
        if (t1.LengthInSeconds < t2.LengthInSeconds)
        {
            return t2;
        }
        return t1;
    }

    public override int GetHashCode()
    {
        // The hash uses only LengthInSeconds, which keeps it consistent with ==.
        return HashCode.Combine(LengthInSeconds);
    }
}

/// <summary>
/// ViewModel for the Flashback setting.
/// </summary>
internal sealed partial class FlashbackViewModel : ObservableObject
{
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// Collection of available flashback length options.
    /// </summary>
    public ObservableCollection<FlashbackLengthOption> TimeShiftLengthOptions { get; } =
    [
        60,
        90,
        180,
        300,
        600,
        900,
        1200,
        1800,
        2700,
        3600,
        5400,
        7200,
    ];

    /// <summary>
    /// A value indicating whether flashback is enabled.
    /// </summary>
    [ObservableProperty]
    public partial bool IsFlashbackEnabled { get; set; }

    /// <summary>
    /// A value indicating whether chunked recording is used with flashback.
    /// </summary>
    [ObservableProperty]
    public partial bool UseChunkedRecording { get; set; }

    /// <summary>
    /// The currently selected flashback length option.
    /// </summary>
    [ObservableProperty]
    public partial FlashbackLengthOption SelectedFlashbackLengthOption { get; set; } = 300; // Default to "5 minutes"

    /// <summary>
    /// Initializes a new instance of the <see cref="FlashbackViewModel"/> class.
    /// </summary>
    public FlashbackViewModel(IDispatcherQueueWrapper dispatcherQueue, ISettingsService settings)
    {
        _settingsService = settings;
    }
}
