using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

/// <summary>
/// Owns the inline pane-open state and remembers the user's desktop preference.
/// </summary>
/// <remarks>
/// The narrow layout cannot usefully pin the pane open, so it remembers the desktop choice and
/// opens it as an overlay over the content.
/// </remarks>
public sealed partial class NavigationPaneViewModel : ObservableObject
{
    private readonly ISettingsService _settings;
    private readonly Setting<bool> _isOpenSetting;
    /// <summary>
    /// The desktop choice. OnIsOpenChanged updates it only while the layout is wide.
    /// </summary>
    private bool _preferredIsOpen;
    /// <summary>
    /// Starts false, so the view model begins in the wide layout.
    /// </summary>
    private bool _isNarrow;

    /// <summary>
    /// Creates the view model, seeding <see cref="IsOpen"/> from the persisted preference.
    /// </summary>
    public NavigationPaneViewModel(ISettingsService settings, Setting<bool> isOpenSetting)
    {
        _settings = settings;
        _isOpenSetting = isOpenSetting;
        _preferredIsOpen = settings.Get(isOpenSetting);
        // Equals _preferredIsOpen, so OnIsOpenChanged does not write the setting back.
        IsOpen = _preferredIsOpen;
    }

    /// <summary>
    /// Whether the pane is open. Inline while wide, an overlay while narrow.
    /// </summary>
    [ObservableProperty]
    public partial bool IsOpen { get; set; }

    /// <summary>
    /// True only while wide and open.
    /// </summary>
    private bool IsInline => !_isNarrow && IsOpen;

    /// <summary>
    /// Switches between the desktop and narrow layouts.
    /// </summary>
    /// <remarks>
    /// Narrow closes any inline pane and forces inline off, but keeps the desktop choice so reopening
    /// the pane over content stays transient. Wide restores inline when the desktop preference wanted
    /// it open; otherwise it closes the pane. When the layout has not changed, only the current inline
    /// state is re-applied. The caller applies the inline state before <see cref="IsOpen"/> changes.
    /// </remarks>
    /// <param name="isNarrow">Whether the window is below the narrow threshold.</param>
    /// <param name="applyInlinePane">Sets the <c>NavigationView</c>'s inline pane state.</param>
    public void SetNarrowLayout(bool isNarrow, Action<bool> applyInlinePane)
    {
        if (_isNarrow == isNarrow)
        {
            applyInlinePane(IsInline);
            return;
        }

        if (isNarrow)
        {
            // Set before IsOpen changes, so OnIsOpenChanged treats the forced close as narrow and
            // does not persist it.
            _isNarrow = true;
            applyInlinePane(false);
            IsOpen = false;
        }
        else
        {
            // _isNarrow is cleared before IsOpen is assigned. The value equals the preference, so
            // nothing is persisted.
            applyInlinePane(_preferredIsOpen);
            _isNarrow = false;
            IsOpen = _preferredIsOpen;
        }
    }

    /// <summary>
    /// The hamburger button: an overlay flip while narrow; a genuine toggle while wide, where the
    /// preference is remembered.
    /// </summary>
    /// <remarks>
    /// The change is pushed to the <c>NavigationView</c> through
    /// <paramref name="applyInlinePane"/> — see <see cref="SetNarrowLayout"/>.
    /// </remarks>
    public void Toggle(Action<bool> applyInlinePane)
    {
        if (_isNarrow)
        {
            // Overlay only. The change is not persisted because the layout is narrow.
            IsOpen = !IsOpen;
        }
        else if (IsOpen)
        {
            // While wide, changing IsOpen persists the new preference through OnIsOpenChanged.
            IsOpen = false;
            applyInlinePane(false);
        }
        else
        {
            applyInlinePane(true);
            IsOpen = true;
        }
    }

    /// <summary>
    /// Closes the overlay; no-op while wide.
    /// </summary>
    public void CloseOverlay()
    {
        if (_isNarrow)
        {
            IsOpen = false;
        }
    }

    /// <summary>
    /// Persists the desktop preference, but leaves the value set while narrow untouched: there it is a forced overlay, not a choice.
    /// </summary>
    partial void OnIsOpenChanged(bool value)
    {
        // Also skips when the value already matches the preference, such as when the wide
        // preference is restored.
        if (_isNarrow || value == _preferredIsOpen)
        {
            return;
        }

        _preferredIsOpen = value;
        _settings.Set(_isOpenSetting, value);
    }
}
