using System;
using System.Collections.Generic;
using System.IO;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

/// <summary>
///     Observable view model for one pad tile.
/// </summary>
internal partial class SoundPadViewModel : ObservableObject
{
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsHovered))]
    public partial bool IsTileHovered { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsHovered))]
    public partial bool IsActionHovered { get; set; }

    /// <summary>
    /// Stays hovered while the pointer moves between the tile and its action button, since either
    /// flag keeps it true.
    /// </summary>
    public bool IsHovered => this.IsTileHovered || this.IsActionHovered;

    [ObservableProperty]
    public partial bool IsActionFocused { get; set; }

    public bool IsDropSlot { get; private init; }

    /// <summary>
    /// A drop slot carries no model, so its SoundId stays empty and it has no file.
    /// </summary>
    public static SoundPadViewModel CreateDropSlot() => new(string.Empty, SoundPadPlaybackMode.PlayStop, 0, false, null) { IsDropSlot = true };

    /// <summary>
    ///     Stable identity of the card; empty for the add slot, which carries no model.
    /// </summary>
    public Guid SoundId { get; internal set; }

    [ObservableProperty]
    public partial string Emoji { get; set; } = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasImage))]
    public partial string? ImagePath { get; set; }

    public bool HasImage => !string.IsNullOrEmpty(this.ImagePath);

    [ObservableProperty]
    public partial string? ImageSourceName { get; set; }

    [ObservableProperty]
    public partial bool IsSelected { get; set; }

    [ObservableProperty]
    public partial bool IsDragSource { get; set; }

    [ObservableProperty]
    public partial string Label { get; set; }

    [ObservableProperty]
    public partial SoundPadPlaybackMode Mode { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(VolumeValue))]
    public partial int Volume { get; set; }

    public double VolumeValue
    {
        get => this.Volume;
        // The slider's double is rounded to a whole percent within 0–100 before it reaches the
        // stored integer. Example: 42.6 becomes 43, and 130 becomes 100.
        set => this.Volume = (int)Math.Round(Math.Clamp(value, 0, 100));
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FadeInSeconds), nameof(FadeInFraction))]
    public partial double FadeRangeStart { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FadeOutSeconds), nameof(FadeOutFraction), nameof(AudibleFadeOutFraction))]
    public partial double FadeRangeEnd { get; set; } = 100;

    /// <summary>
    /// Trim edges change the kept length, so every seconds, step and fade value derived from it
    /// must be re-announced.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TrimStartSeconds), nameof(FadeInSeconds), nameof(FadeOutSeconds), nameof(FadeMaxSeconds), nameof(FadeStepSeconds), nameof(AudibleFadeOutFraction), nameof(TrimStartFraction))]
    public partial double TrimRangeStart { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TrimEndSeconds), nameof(FadeInSeconds), nameof(FadeOutSeconds), nameof(FadeMaxSeconds), nameof(FadeStepSeconds), nameof(AudibleFadeOutFraction), nameof(TrimEndFraction))]
    public partial double TrimRangeEnd { get; set; } = 100;

    /// <summary>
    ///     The slider's thumbs as 0–1 fractions of the file.
    /// </summary>
    public double TrimStartFraction => this.TrimRangeStart / 100.0;

    public double TrimEndFraction => this.TrimRangeEnd / 100.0;

    public double FadeInFraction => this.FadeRangeStart / 100.0;

    /// <summary>
    /// The right fade thumb counts from the end, so its distance from 100 is the fade-out. Example:
    /// a thumb at 80 gives 0.2.
    /// </summary>
    public double FadeOutFraction => (100.0 - this.FadeRangeEnd) / 100.0;

    /// <summary>
    ///     The fade-out tail the engine applies, as a fraction of the kept region rather than the file.
    /// </summary>
    public double AudibleFadeOutFraction
    {
        get
        {
            var keptSeconds = this.SecondsAt(this.TrimRangeEnd - this.TrimRangeStart);
            // With no known duration or a collapsed trim there is no kept length to divide by, so
            // the raw slider fraction is shown instead.
            if (keptSeconds <= 0)
            {
                return this.FadeOutFraction;
            }

            // The engine's effective tail is taken on the kept length, then divided back by it, so
            // the result stays a fraction of the kept region rather than of the file.
            return SoundboardFades.EffectiveFadeOut(TimeSpan.FromSeconds(keptSeconds), this.FadeOutFraction).TotalSeconds / keptSeconds;
        }
    }

    /// <summary>
    ///     The longest a fade can run: the length of the kept region.
    /// </summary>
    public double FadeMaxSeconds => this.SecondsAt(this.TrimRangeEnd - this.TrimRangeStart);

    /// <summary>
    ///     One press of a fade arrow: the timeline step, capped at a tenth of the kept region.
    /// </summary>
    public double FadeStepSeconds => Math.Min(SoundPadModel.TimelineStepSeconds(this.DurationSeconds), this.FadeMaxSeconds / 10);

    /// <summary>
    ///     Snaps a fade duration to the fade step within the kept region; returns it unchanged
    ///     when there is no step.
    /// </summary>
    public double SnapFadeSeconds(double seconds) => this.FadeStepSeconds > 0 ? SoundPadModel.SnapToStep(seconds, this.FadeStepSeconds, this.FadeMaxSeconds) : seconds;

    [ObservableProperty]
    public partial bool HasFile { get; set; }

    [ObservableProperty]
    public partial string? FileName { get; set; }

    [ObservableProperty]
    public partial string? FilePath { get; set; }

    /// <summary>
    ///     Playback is audible for this pad. A transient display state — never persisted.
    /// </summary>
    [ObservableProperty]
    public partial bool IsPlaying { get; set; }

    /// <summary>
    ///     How far through the current play the pad is, 0–1; only meaningful while the pad is playing.
    /// </summary>
    [ObservableProperty]
    public partial double PlaybackProgress { get; set; }

    /// <summary>
    ///     This pad's file was the one drawn from a shuffle deck. A transient display state,
    ///     never persisted.
    /// </summary>
    [ObservableProperty]
    public partial bool IsShufflePick { get; set; }

    /// <summary>
    ///     The file this pad points at no longer exists on disk. A transient display state.
    /// </summary>
    [ObservableProperty]
    public partial bool IsFileMissing { get; set; }

    public Guid? CategoryId { get; set; }

    /// <summary>
    ///     The system-wide trigger, as display text — empty when the pad has none.
    /// </summary>
    [ObservableProperty]
    public partial string HotkeyDisplayString { get; set; } = string.Empty;

    /// <summary>
    ///     The trigger itself, for editing the binding; null when the pad has none.
    /// </summary>
    public HotkeyBinding? Hotkey { get; set; }

    /// <summary>
    ///     Why <see cref="Hotkey" /> cannot work as configured — empty when it can, or when the
    ///     pad has no trigger at all.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasHotkeyWarning))]
    public partial string HotkeyWarningMessage { get; set; } = string.Empty;

    /// <summary>
    ///     The structured form of <see cref="HotkeyWarningMessage" /> — null when there is none.
    /// </summary>
    [ObservableProperty]
    public partial HotkeyWarningKind? HotkeyWarningKind { get; set; }

    /// <summary>
    /// The warning is shown only when a message is present; the kind alone does not raise it.
    /// </summary>
    public bool HasHotkeyWarning => this.HotkeyWarningMessage.Length > 0;

    /// <summary>
    ///     This pad's waveform as buckets, else null while it has not loaded. Drives the card's
    ///     waveform overlay and the editor's drawing.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasWaveform))]
    public partial IReadOnlyList<float>? WaveformBuckets { get; set; }

    [ObservableProperty]
    public partial bool IsWaveformLoading { get; set; }

    public bool HasWaveform
    {
        get
        {
            var buckets = this.WaveformBuckets;
            // An empty bucket list counts as no waveform, the same as null.
            return buckets != null && buckets.Count > 0;
        }
    }

    /// <summary>
    /// Duration feeds every seconds value, so each one is re-announced when it changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasDuration), nameof(DurationSeconds), nameof(TrimStartSeconds), nameof(TrimEndSeconds), nameof(FadeInSeconds), nameof(FadeOutSeconds), nameof(FadeMaxSeconds), nameof(FadeStepSeconds), nameof(AudibleFadeOutFraction))]
    public partial TimeSpan? Duration { get; set; }

    public bool HasDuration => this.Duration is { TotalSeconds: > 0 };

    /// <summary>
    ///     The measured file length in seconds — 0 while the length is unknown.
    /// </summary>
    public double DurationSeconds => this.Duration?.TotalSeconds ?? 0;

    /// <summary>
    ///     The slider's two thumbs in seconds.
    /// </summary>
    public double TrimStartSeconds => this.SecondsAt(this.TrimRangeStart);

    public double TrimEndSeconds => this.SecondsAt(this.TrimRangeEnd);

    /// <summary>
    ///     The fades in seconds of the kept region rather than the slider's percent.
    /// </summary>
    public double FadeInSeconds => this.SecondsAt(this.TrimRangeEnd - this.TrimRangeStart) * (this.FadeRangeStart / 100);

    /// <summary>
    /// Fades are percents of the kept region, not the file. Example: a 10 s file trimmed 20–70
    /// keeps 5 s, and a fade thumb at 90 gives a 0.5 s fade-out.
    /// </summary>
    public double FadeOutSeconds => this.SecondsAt(this.TrimRangeEnd - this.TrimRangeStart) * ((100 - this.FadeRangeEnd) / 100);

    /// <summary>
    ///     A percent of the duration as seconds — 0 while the length is unknown.
    /// </summary>
    public double SecondsAt(double timelinePercent) => (this.Duration?.TotalSeconds ?? 0) * Math.Max(0, timelinePercent) / 100;

    /// <summary>
    ///     Converts two fade durations to fractions of the length; when together they exceed it,
    ///     the fade not named by <paramref name="keepFadeOut" /> is shortened to fit.
    /// </summary>
    public static (double FadeIn, double FadeOut) FitFadeFractions(double fadeInSeconds, double fadeOutSeconds, double lengthSeconds, bool keepFadeOut)
    {
        // A zero length makes these divisions infinite or NaN; the clamp bounds infinities to 0–1,
        // but NaN passes through unchanged.
        var fadeIn = Math.Clamp(fadeInSeconds / lengthSeconds, 0, 1);
        var fadeOut = Math.Clamp(fadeOutSeconds / lengthSeconds, 0, 1);
        // Two fades that together exceed the length would overlap; the kept one wins and the other
        // takes the remainder. Example: 0.7 and 0.5 with keepFadeOut gives fade-in 0.3 and
        // fade-out 0.5.
        if (fadeIn + fadeOut > 1)
        {
            if (keepFadeOut)
            {
                fadeIn = 1 - fadeOut;
            }
            else
            {
                fadeOut = 1 - fadeIn;
            }
        }

        return (fadeIn, fadeOut);
    }

    public SoundPadViewModel(string label, SoundPadPlaybackMode mode, int volume, bool hasFile, string? fileName, string? filePath = null)
    {
        this.Label = label;
        this.Mode = mode;
        this.Volume = volume;
        this.HasFile = hasFile;
        this.FileName = fileName;
        this.FilePath = filePath;
    }

    /// <summary>
    ///     Builds a card-face view model from the persisted shape.
    /// </summary>
    public static SoundPadViewModel FromModel(SoundPadModel model)
    {
        var viewModel = new SoundPadViewModel(model.Label, model.Mode, model.Volume, false, null);
        viewModel.UpdateFromModel(model);
        return viewModel;
    }

    /// <summary>
    ///     Writes one artwork choice across both of its faces at once — the card shows exactly one.
    ///     Image and emoji share one slot, so choosing one clears the other.
    /// </summary>
    /// <remarks>
    ///     The image is applied before the emoji, so <see cref="HasImage" /> is already settled by
    ///     the time the emoji's changed-notification reaches the visuals.
    /// </remarks>
    public void ApplyArtwork(SoundArtwork artwork)
    {
        // Image path and source name are set before the emoji so HasImage is already settled when
        // the emoji's notification reaches the visuals.
        this.ImagePath = artwork.HasImage ? artwork.ImagePath : null;
        this.ImageSourceName = artwork.HasImage ? artwork.ImageSourceName : null;
        // With no image, a pad without an emoji still shows the default one, so the card face is
        // never blank.
        this.Emoji = artwork.HasImage ? string.Empty : (artwork.Emoji ?? "📣");
    }

    /// <summary>
    ///     Refreshes the card face in place from the persisted shape.
    /// </summary>
    public void UpdateFromModel(SoundPadModel model)
    {
        this.SoundId = model.Id;
        this.CategoryId = model.CategoryId;

        // Artwork comes from the effective choice so image and emoji stay mutually exclusive on
        // the card.
        this.ApplyArtwork(model.EffectiveArtwork);

        this.Label = model.Label;
        this.Mode = model.Mode;
        this.Volume = model.Volume;

        // The fade-out is stored as a tail fraction but shown as the right thumb's percent, so it
        // is flipped. Example: a fade-out of 0.25 puts the thumb at 75.
        this.FadeRangeStart = model.FadeInFraction * 100;
        this.FadeRangeEnd = (1 - model.FadeOutFraction) * 100;

        this.TrimRangeStart = model.StartFraction * 100;
        this.TrimRangeEnd = model.EndFraction * 100;

        // A missing or non-positive stored length leaves Duration null, and every seconds value
        // then reads 0.
        this.Duration = model.DurationSeconds > 0 ? TimeSpan.FromSeconds(model.DurationSeconds.Value) : null;

        this.FilePath = model.FilePath;
        // The file flag follows the stored path, so an empty path counts as no file.
        this.HasFile = !string.IsNullOrEmpty(model.FilePath);

        // The name the card shows is derived from the stored path.
        this.FileName = this.HasFile ? Path.GetFileName(model.FilePath) : null;

        this.Hotkey = model.Hotkey;
        this.HotkeyDisplayString = model.Hotkey?.DisplayString ?? string.Empty;
    }
}
