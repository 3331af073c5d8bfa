/*
 * Gathers the soundboard's whole surface: pads keyed by Guid and grouped into categories, playback
 * and preview, the input the soundboard plays into, per-pad settings, hotkeys and preset files.
 * The setters return nothing, and the events report the changes. Reads hand back lists or a
 * configuration object.
 */
using Obvoto.WaveLink.AppLogic.Models.Soundboard;

namespace Obvoto.WaveLink.AppLogic.Services.Soundboard;

/// <summary>
/// Soundboard pads, categories, playback, output routing, hotkeys and presets.
/// </summary>
public interface ISoundboardService : IDisposable
{
    event EventHandler<SoundboardPadStateChanged>? PadStateChanged;
    event EventHandler<SoundboardPadProgressChanged>? PadProgressChanged;
    event EventHandler<SoundboardPadPlaybackFinished>? PadPlaybackFinished;
    event EventHandler<SoundboardPreviewStateChanged>? PreviewStateChanged;
    event EventHandler<SoundboardTriggerBlocked>? TriggerBlocked;
    event EventHandler? ConfigurationImported;
    event EventHandler<HotkeyBindingsChangedEventArgs>? HotkeyBindingsChanged;
    event EventHandler? OutputTargetsChanged;
    event EventHandler? PlaybackTargetChanged;
    event EventHandler? OutputTargetLost;
    event EventHandler? SoundsChanged;
    event EventHandler? CategoriesChanged;
    void TriggerPad(Guid soundId);
    /// <summary>
    /// The two overloads pick the pool by a nullable category id or by a shuffle scope. Both return
    /// a nullable id, so a caller must handle the case where no sound plays.
    /// </summary>
    Guid? PlayRandomSound(Guid? categoryId);
    Guid? PlayRandomSound(SoundboardShuffleScope scope);
    void StopAll();
    bool IsPadPlaying(Guid soundId);
    bool IsPreviewPlaying { get; }
    bool PreviewPad(Guid soundId);
    /// <summary>
    /// The start and end fractions are named like those of SetPadTrim. The returned id is nullable.
    /// </summary>
    Guid? PreviewFile(string filePath, double startFraction, double endFraction);
    void StopPreview();
    IReadOnlyList<SoundboardOutputTarget> GetOutputTargets();
    void SetOutputTarget(string? inputId);
    string? GetCurrentOutputInputId();
    bool HasOutputTarget { get; }
    string? DedicatedSoundboardInputId { get; }
    string? LastKnownOutputInputName { get; }
    bool CanCreateOutputInput { get; }
    IReadOnlyList<SoundboardMixOption> GetAvailableMixes();
    string GetNextSoundboardInputName();
    /// <summary>
    /// One overload takes an explicit name and the other does not. Both take the mix ids to use and
    /// return a nullable input id.
    /// </summary>
    string? CreateAndRouteOutputInput(IReadOnlyCollection<string> mixIds);
    string? CreateAndRouteOutputInput(string name, IReadOnlyCollection<string> mixIds);
    void ReplacePadFile(Guid soundId, string filePath);
    void RelinkPadFile(Guid soundId, string filePath);
    void SetPadVolume(Guid soundId, int volume);
    void SetPadMode(Guid soundId, SoundPadPlaybackMode mode);
    void SetPadFades(Guid soundId, double fadeInFraction, double fadeOutFraction);
    void SetPadTrim(Guid soundId, double startFraction, double endFraction);
    void SetPadLabel(Guid soundId, string label);
    void SetPadArtwork(Guid soundId, SoundArtwork artwork);
    void SetPadDuration(Guid soundId, double? durationSeconds);
    void SetMasterVolume(int volume);
    bool IsMuted { get; }
    void SetMuted(bool muted);
    void SetAllowMultiplePlayback(bool allow);
    Guid AddSound(string filePath, Guid? categoryId = null);
    /// <summary>
    /// Returns a nullable record of what was removed. RestoreDeletedSounds accepts that record
    /// back.
    /// </summary>
    SoundboardDeletedSounds? DeletePads(IReadOnlyCollection<Guid> soundIds);
    void RestoreDeletedSounds(SoundboardDeletedSounds deleted);
    /// <summary>
    /// Moves a list of pads to a category, where null is allowed, at an index within that category.
    /// </summary>
    void MovePads(IReadOnlyList<Guid> soundIds, Guid? categoryId, int indexWithinCategory);
    Guid AddCategory(string name);
    void RenameCategory(Guid categoryId, string name);
    void DeleteCategory(Guid categoryId);
    void MoveCategory(Guid categoryId, int toIndex);
    void SetCategoryCollapsed(Guid? categoryId, bool isCollapsed);
    IReadOnlyCollection<Guid> GetMissingFileSoundIds();
    bool IsFileMissing(Guid soundId);
    /// <summary>
    /// Accepts a null binding, besides the separate ClearPadHotkey.
    /// </summary>
    void SetPadHotkey(Guid soundId, HotkeyBinding? hotkey);
    void ClearPadHotkey(Guid soundId);
    void SetGlobalHotkeysEnabled(bool enabled);
    IReadOnlyList<(Guid SoundId, HotkeyBinding Hotkey)> GetHotkeyBindings();
    SoundboardConfiguration GetConfiguration();
    IReadOnlyList<SoundboardSoundInfo> GetSounds();
    IReadOnlyList<SoundboardCategoryInfo> GetCategories();
    /// <summary>
    /// Takes the id as a string, unlike the Guid-keyed pad methods, and reports the outcome as a
    /// bool.
    /// </summary>
    bool TriggerSound(string id);
    /// <summary>
    /// The batch is an IDisposable, so disposing it, for example through a using statement, closes
    /// it.
    /// </summary>
    IDisposable BeginBatchUpdate();
    void ExportPreset(string filePath);
    void ImportPreset(string filePath);
}
