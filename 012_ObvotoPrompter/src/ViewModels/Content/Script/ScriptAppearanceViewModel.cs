using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;
using Obvoto.Studio.Common.Ui;
using Microsoft.UI.Dispatching;
using Windows.UI;

namespace Obvoto.Prompter.ViewModels.Content.Script;

public sealed partial class ScriptAppearanceViewModel : ObservableObject, IDisposable
{
    public ObservableCollection<EnumViewModel<PrompterFontFamily>> FontFamilies { get; } = EnumViewModel<PrompterFontFamily>.CreateCollection();

    [ObservableProperty]
    public partial EnumViewModel<PrompterFontFamily> FontFamily { get; set; } = new(PrompterFontFamily.Default);

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ForegroundColorHex))]
    public partial Color ForegroundColor { get; set; } = Color.FromArgb(255, 255, 255, 255);

    /// <summary>
    /// Only RGB goes into the hex string; alpha is dropped. Example: ARGB (255, 255, 128, 0) gives
    /// "FF8000".
    /// </summary>
    public string ForegroundColorHex => $"{ForegroundColor.R:X2}{ForegroundColor.G:X2}{ForegroundColor.B:X2}";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(BackgroundColorHex))]
    public partial Color BackgroundColor { get; set; } = Color.FromArgb(255, 0, 0, 0);

    public ExpandableSectionState TextSection { get; }

    public ExpandableSectionState BackgroundSection { get; }

    public ExpandableSectionState SpacingSection { get; }

    public ExpandableSectionState MarginSection { get; }

    [ObservableProperty]
    public partial int FontSize { get; set; }

    public ObservableCollection<int> FontSizes { get; }

    public RangeValue<int> HorizontalMargin { get; }

    public RangeValue<int> VerticalMargin { get; }

    /// <summary>
    /// Slider range + value. In Normal mode, range matches the renderer (0..100 until the renderer reports its own).
    /// In Preview mode, range is locked to [10..80].
    /// </summary>
    public RangeValue<int> Opacity { get; }

    /// <summary>Absolute line-height multiplier, in percent of 1em. Initial range [50..300].</summary>
    public RangeValue<int> LineSpacing { get; }

    /// <summary>Absolute paragraph-spacing multiplier, percent of 1em. Initial range [50..300].</summary>
    public RangeValue<int> ParagraphSpacing { get; }

    /// <summary>
    /// Like ForegroundColorHex, this is RGB only. Background transparency is carried separately by
    /// Opacity.
    /// </summary>
    public string BackgroundColorHex => $"{BackgroundColor.R:X2}{BackgroundColor.G:X2}{BackgroundColor.B:X2}";

    private readonly PrompterContentController _prompterContentController;

    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;

    private readonly ISettingsService _settings;

    private readonly string _deviceScopeKey;

    private readonly IDebouncer _debouncer;

    private int _backgroundAlphaPercent;

    private int _backgroundAlphaPercentForPreview;

    private bool _isPreviewMode;

    private PrompterNumericRange _rendererOpacityRange;

    private bool _ignoreChanges;

    public ScriptAppearanceViewModel(PrompterContentController prompterContentController, IDispatcherQueueWrapper dispatcherQueueWrapper, ISettingsService settings, string deviceScopeKey, IDebouncerFactory debouncerFactory)
    {
        _prompterContentController = prompterContentController;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _settings = settings;
        _deviceScopeKey = deviceScopeKey;
        // One 500 ms debouncer serves every save from this panel.
        _debouncer = debouncerFactory.Create(TimeSpan.FromMilliseconds(500));

        // Each section's expanded state is stored per device under its own key and starts expanded
        // when nothing is stored.
        TextSection = new ExpandableSectionState(settings, deviceScopeKey, "ScriptAppearance.Text", defaultExpanded: true);
        BackgroundSection = new ExpandableSectionState(settings, deviceScopeKey, "ScriptAppearance.Background", defaultExpanded: true);
        SpacingSection = new ExpandableSectionState(settings, deviceScopeKey, "ScriptAppearance.Spacing", defaultExpanded: true);
        MarginSection = new ExpandableSectionState(settings, deviceScopeKey, "ScriptAppearance.Margin", defaultExpanded: true);

        // Every property set in this block would otherwise fire its change handler, scheduling a
        // save and a renderer push before the renderer is ready. The suppression covers only the
        // assignments inside the block.
        using (new BoolScope(ref _ignoreChanges))
        {
            var record = settings.Get<ScriptAppearanceRecord>(Settings.ScriptAppearance.WithScope(deviceScopeKey));

            var fontSizes = new ObservableCollection<int>();
            foreach (var size in GlobalDefinitions.TypographyDefinitions.FontSizes)
            {
                fontSizes.Add(size);
            }

            FontSizes = fontSizes;

            // Ensure the stored font size is in the list; if not, add it in the right position.
            EnsureFontSizeListed(record.FontSize);

            // Setting FontSize also runs OnFontSizeChanging. Its change handler is suppressed here
            // by the enclosing scope.
            FontSize = record.FontSize;

            // Seed both settings. The non-active one is persisted during preview-mode operation and
            // recalled when the user toggles back, so each environment keeps its own slider history.
            _backgroundAlphaPercent = record.BackgroundAlphaPercent;
            // Only the preview value is clamped on load. The regular value is used as stored and
            // limited later by whatever range the slider gets.
            _backgroundAlphaPercentForPreview = GlobalDefinitions.PreviewOpacityDefinitions.Clamp(record.BackgroundAlphaPercentForPreview);

            // The object starts in Normal mode, so the slider takes the regular value and the
            // 0..100 fallback range until the renderer reports its own.
            Opacity = new(record.BackgroundAlphaPercent, 0, 100, 1, v => OnSliderChanged(PrompterScriptCommand.BackgroundAlphaPercent, v));
            LineSpacing = new(record.LineSpacingPercent, 50, 300, 1, v => OnSliderChanged(PrompterScriptCommand.LineSpacingPercent, v));
            ParagraphSpacing = new(record.ParagraphSpacingPercent, 50, 300, 1, v => OnSliderChanged(PrompterScriptCommand.ParagraphSpacingPercent, v));
            HorizontalMargin = new(record.HorizontalMarginPercent, 0, 40, 1, v => OnSliderChanged(PrompterScriptCommand.HorizontalPaddingPercent, v));
            VerticalMargin = new(record.VerticalMarginPercent, 0, 40, 1, v => OnSliderChanged(PrompterScriptCommand.VerticalPaddingPercent, v));

            ForegroundColor = record.ForegroundColor;
            BackgroundColor = record.BackgroundColor;

            if (!string.IsNullOrEmpty(record.FontFamily))
            {
                // Names are matched case-insensitively because they are saved lowercased. An empty
                // or unknown name leaves the Default family selected.
                var foundFont = FontFamilies.FirstOrDefault(f => f.Value.ToString().Equals(record.FontFamily, StringComparison.CurrentCultureIgnoreCase));
                if (foundFont is not null)
                {
                    FontFamily = foundFont;
                }
            }
        }

        // Values reach the renderer only once its API reports ready. Until then they live only in
        // this object.
        prompterContentController.ApiReady += OnPrompterApiReady;
    }

    private void OnPrompterApiReady(object sender, EventArgs e)
    {
        _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            // Stored values are pushed before ranges are read. Applying a renderer range
            // afterwards may then adjust the slider without having overwritten the renderer's
            // values first.
            await PushValuesToRenderer();
            await SyncRangesFromRendererAsync();
        });
    }

    private async Task PushValuesToRenderer()
    {
        await _prompterContentController.SetValue(PrompterScriptCommand.FontSizePt, FontSize);
        await _prompterContentController.SetValue(PrompterScriptCommand.HorizontalPaddingPercent, HorizontalMargin.Value);
        await _prompterContentController.SetValue(PrompterScriptCommand.VerticalPaddingPercent, VerticalMargin.Value);
        await _prompterContentController.SetValue(PrompterScriptCommand.BackgroundAlphaPercent, Opacity.Value);
        await _prompterContentController.SetValue(PrompterScriptCommand.ForegroundColor, ForegroundColor.ToHexString());
        await _prompterContentController.SetValue(PrompterScriptCommand.BackgroundColor, BackgroundColor.ToHexString());
        // The family name goes to the renderer in lowercase, the same form that is saved.
        await _prompterContentController.SetValue(PrompterScriptCommand.FontFamily, FontFamily.Value.ToString().ToLower());
        await _prompterContentController.SetValue(PrompterScriptCommand.LineSpacingPercent, LineSpacing.Value);
        await _prompterContentController.SetValue(PrompterScriptCommand.ParagraphSpacingPercent, ParagraphSpacing.Value);
    }

    private async Task SyncRangesFromRendererAsync()
    {
        var horizontalMarginRange = await _prompterContentController.GetRange(PrompterScriptCommand.HorizontalPaddingPercent);
        // A range is applied only when the renderer reports one. Otherwise the constructor's
        // initial range stays.
        if (horizontalMarginRange.HasValue && horizontalMarginRange.Value is not null)
        {
            HorizontalMargin.ApplyRange(horizontalMarginRange.Value);
        }

        var verticalMarginRange = await _prompterContentController.GetRange(PrompterScriptCommand.VerticalPaddingPercent);
        if (verticalMarginRange.HasValue && verticalMarginRange.Value is not null)
        {
            VerticalMargin.ApplyRange(verticalMarginRange.Value);
        }

        var opacityRange = await _prompterContentController.GetRange(PrompterScriptCommand.BackgroundAlphaPercent);
        if (opacityRange.HasValue && opacityRange.Value is not null)
        {
            // The renderer range is kept so that leaving Preview mode can restore it instead of
            // the 0..100 fallback.
            _rendererOpacityRange = opacityRange.Value;
            ApplyOpacityRange();
        }

        var lineSpacingRange = await _prompterContentController.GetRange(PrompterScriptCommand.LineSpacingPercent);
        if (lineSpacingRange.HasValue && lineSpacingRange.Value is not null)
        {
            LineSpacing.ApplyRange(lineSpacingRange.Value);
        }

        var paragraphSpacingRange = await _prompterContentController.GetRange(PrompterScriptCommand.ParagraphSpacingPercent);
        if (paragraphSpacingRange.HasValue && paragraphSpacingRange.Value is not null)
        {
            ParagraphSpacing.ApplyRange(paragraphSpacingRange.Value);
        }
    }

    private void SaveAppearance()
    {
        // While previewing, the slider holds the preview value: save it as the preview setting
        // and leave the stored regular setting untouched.
        var regular = _isPreviewMode ? _backgroundAlphaPercent : Opacity.Value;
        var preview = _isPreviewMode ? Opacity.Value : _backgroundAlphaPercentForPreview;

        var record = new ScriptAppearanceRecord(
            FontSize,
            HorizontalMargin.Value,
            regular,
            ForegroundColor,
            BackgroundColor,
            FontFamily.Value.ToString().ToLower(),
            LineSpacing.Value,
            ParagraphSpacing.Value,
            VerticalMargin.Value,
            preview);
        _settings.Set(Settings.ScriptAppearance.WithScope(_deviceScopeKey), record);
    }

    /// <summary>
    /// Called when the prompter is switched between Normal and Preview mode. Stashes the slider's
    /// current value into the slot of the previous mode, swaps <see cref="_isPreviewMode"/>, applies
    /// the new mode's range to the slider (constrains to [10..80] in Preview and restores the
    /// renderer-provided range in Normal), and sets the slider to the new mode's stored value.
    /// Returns the slider value pushed to the renderer, or null if nothing changed.
    /// </summary>
    internal int? SetPreviewMode(bool isPreviewActive)
    {
        // Repeating the current mode is a no-op and returns null, so callers can tell nothing was
        // pushed.
        if (_isPreviewMode == isPreviewActive)
        {
            return null;
        }

        // Stash the slider's current value into the OUTGOING mode's slot.
        if (_isPreviewMode)
        {
            _backgroundAlphaPercentForPreview = Opacity.Value;
        }
        else
        {
            _backgroundAlphaPercent = Opacity.Value;
        }

        _isPreviewMode = isPreviewActive;

        // Preview values are clamped on entry, so a stored value outside the preview range lands
        // on its nearest bound. With the documented [10..80] range, 95 becomes 80 and 5 becomes
        // 10. Normal mode restores the stashed value unchanged.
        var newValue = isPreviewActive
            ? GlobalDefinitions.PreviewOpacityDefinitions.Clamp(_backgroundAlphaPercentForPreview)
            : _backgroundAlphaPercent;

        // Suppressing changes keeps OnSliderChanged from queueing its own push and save here. The
        // new value is pushed once, explicitly, below. The range is applied before the value so
        // the slider is not held to the old mode's bounds.
        using (new BoolScope(ref _ignoreChanges))
        {
            ApplyOpacityRange();
            Opacity.Value = newValue;
        }

        PushOpacityToRenderer(newValue);
        _debouncer.Debounce("Save", SaveAppearance);
        return newValue;
    }

    /// <summary>
    /// Writes the opacity value to the prompter renderer using the
    /// <c>BackgroundAlphaPercent</c> command, in both modes.
    /// </summary>
    private void PushOpacityToRenderer(int value)
    {
        _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
            await _prompterContentController.SetValue(PrompterScriptCommand.BackgroundAlphaPercent, value));
    }

    private void ApplyOpacityRange()
    {
        if (_isPreviewMode)
        {
            // Preview mode always uses this fixed range, whatever the renderer reports.
            Opacity.Minimum = GlobalDefinitions.PreviewOpacityDefinitions.Minimum;
            Opacity.Maximum = GlobalDefinitions.PreviewOpacityDefinitions.Maximum;
            Opacity.Step = 1;
            return;
        }

        if (_rendererOpacityRange is not null)
        {
            Opacity.ApplyRange(_rendererOpacityRange);
            return;
        }

        // This is the fallback used until the renderer has reported an opacity range.
        Opacity.Minimum = 0;
        Opacity.Maximum = 100;
        Opacity.Step = 1;
    }

    private void OnSliderChanged(PrompterScriptCommand command, int value)
    {
        // This is set during load, mode switches and restores, so programmatic updates neither
        // save nor push on their own.
        if (_ignoreChanges)
        {
            return;
        }

        // Every change shares the "Save" key, so a burst of edits collapses into one save 500 ms
        // after the last one.
        _debouncer.Debounce("Save", SaveAppearance);
        _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(command, value);
        });
    }

    /// <summary>Inserts <paramref name="fontSize"/> into <see cref="FontSizes"/> at the correct ascending position if not already listed.</summary>
    private void EnsureFontSizeListed(int fontSize)
    {
        if (FontSizes.Contains(fontSize)) return;
        // The insert index is the count of smaller sizes, which keeps the list ascending. Example:
        // for [12, 16, 24] and 20, two sizes are smaller, so 20 goes in at index 2.
        var insertAt = FontSizes.Count(s => s < fontSize);
        FontSizes.Insert(insertAt, fontSize);
    }

    /// <summary>
    /// Restores all values in the <c>Text</c> section back to their defaults (FontFamily,
    /// FontSize, ForegroundColor). Applies the defaults to the renderer and persists the
    /// new values via <see cref="SaveAppearance"/>.
    /// </summary>
    [RelayCommand]
    private void RestoreTextDefaults()
    {
        // The default colours here are written inline and match the property initialisers: white
        // text.
        RestoreDefaults(
            fontFamily: PrompterFontFamily.Default,
            fontSize: ScriptAppearanceRecord.Default.FontSize,
            foregroundColor: Color.FromArgb(255, 255, 255, 255));
    }

    /// <summary>
    /// Restores all values in the <c>Background</c> section back to their defaults
    /// (BackgroundColor, Opacity = BackgroundAlphaPercent). Applies the defaults to the
    /// renderer and persists the new values via <see cref="SaveAppearance"/>.
    /// </summary>
    [RelayCommand]
    private void RestoreBackgroundDefaults()
    {
        // The inline default here is an opaque black background.
        RestoreDefaults(
            backgroundColor: Color.FromArgb(255, 0, 0, 0),
            opacity: ScriptAppearanceRecord.Default.BackgroundAlphaPercent);
    }

    /// <summary>
    /// Restores all values in the <c>Spacing</c> section back to their defaults
    /// (LineSpacing, ParagraphSpacing). Applies the defaults to the renderer and
    /// persists the new values via <see cref="SaveAppearance"/>.
    /// </summary>
    [RelayCommand]
    private void RestoreSpacingDefaults()
    {
        RestoreDefaults(
            lineSpacing: ScriptAppearanceRecord.Default.LineSpacingPercent,
            paragraphSpacing: ScriptAppearanceRecord.Default.ParagraphSpacingPercent);
    }

    /// <summary>
    /// Restores all values in the <c>Margin</c> section back to their defaults
    /// (HorizontalMargin, VerticalMargin). Applies the defaults to the renderer
    /// and persists the new values via <see cref="SaveAppearance"/>.
    /// </summary>
    [RelayCommand]
    private void RestoreMarginDefaults()
    {
        RestoreDefaults(
            horizontalMargin: ScriptAppearanceRecord.Default.HorizontalMarginPercent,
            verticalMargin: ScriptAppearanceRecord.Default.VerticalMarginPercent);
    }

    private void RestoreDefaults(
        PrompterFontFamily? fontFamily = null,
        int? fontSize = null,
        Color? foregroundColor = null,
        Color? backgroundColor = null,
        int? opacity = null,
        int? lineSpacing = null,
        int? paragraphSpacing = null,
        int? horizontalMargin = null,
        int? verticalMargin = null)
    {
        // All assignments are made silently, followed by one immediate save and one full push.
        // This avoids one debounced save and one push per property.
        using (new BoolScope(ref _ignoreChanges))
        {
            if (fontFamily is PrompterFontFamily family)
            {
                FontFamily = new EnumViewModel<PrompterFontFamily>(family);
            }

            if (fontSize is int size)
            {
                FontSize = size;
            }

            if (foregroundColor is Color fg)
            {
                ForegroundColor = fg;
            }

            if (backgroundColor is Color bg)
            {
                BackgroundColor = bg;
            }

            if (opacity is int op)
            {
                // This sets the slider only; _backgroundAlphaPercent and the preview slot are
                // filled from it by SaveAppearance according to the current mode.
                Opacity.Value = op;
            }

            if (lineSpacing is int ls)
            {
                LineSpacing.Value = ls;
            }

            if (paragraphSpacing is int ps)
            {
                ParagraphSpacing.Value = ps;
            }

            if (horizontalMargin is int hm)
            {
                HorizontalMargin.Value = hm;
            }

            if (verticalMargin is int vm)
            {
                VerticalMargin.Value = vm;
            }
        }

        SaveAppearance();
        // Every value is re-sent, not just the restored ones. This keeps the renderer in step with
        // the whole panel.
        _ = _dispatcherQueueWrapper.EnqueueAsync(PushValuesToRenderer);
    }

    partial void OnFontFamilyChanged(EnumViewModel<PrompterFontFamily> value)
    {
        // Each handler below follows the same pattern: skip when suppressed, debounce a save, then
        // queue the single changed value to the renderer on the dispatcher.
        if (_ignoreChanges) return;
        _debouncer.Debounce("Save", SaveAppearance);
        _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.FontFamily, value.Value.ToString().ToLower());
        });
    }

    partial void OnForegroundColorChanged(Color value)
    {
        if (_ignoreChanges) return;
        _debouncer.Debounce("Save", SaveAppearance);
        _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.ForegroundColor, value.ToHexString());
        });
    }

    partial void OnBackgroundColorChanged(Color value)
    {
        if (_ignoreChanges) return;
        _debouncer.Debounce("Save", SaveAppearance);
        _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.BackgroundColor, value.ToHexString());
        });
    }

    /// <summary>
    /// Running before the property changes puts the value in FontSizes before the bound list sees
    /// the new selection. A size the list lacked therefore still has an item to select.
    /// </summary>
    partial void OnFontSizeChanging(int value)
    {
        // Ensure the new value is in the collection before the property itself changes.
        EnsureFontSizeListed(value);
    }

    partial void OnFontSizeChanged(int value)
    {
        if (_ignoreChanges) return;
        _debouncer.Debounce("Save", SaveAppearance);
        _ = _dispatcherQueueWrapper.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterScriptCommand.FontSizePt, value);
        });
    }

    public void Dispose()
    {
        // The debouncer is disposed first, then the appearance is saved directly. The latest
        // values are written even if a debounced save was still pending.
        _debouncer.Dispose();
        // The ApiReady handler is removed last, so a ready event arriving during disposal can
        // still push values.
        SaveAppearance();
        _prompterContentController.ApiReady -= OnPrompterApiReady;
    }
}
