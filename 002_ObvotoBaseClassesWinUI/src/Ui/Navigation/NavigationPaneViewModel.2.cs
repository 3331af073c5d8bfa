/*
 * Tracks whether a navigation pane is open and persists the user's preference only while the
 * layout is wide. In a narrow layout the pane is a compact overlay whose open state is not saved,
 * and returning to wide restores the saved preference. Callers pass a callback that switches the
 * pane between inline and compact display.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

public sealed partial class NavigationPaneViewModel : ObservableObject
{
    private readonly ISettingsService _settings;
    private readonly Setting<bool> _isOpenSetting;
    private bool _preferredIsOpen;
    private bool _isNarrow;

    [ObservableProperty] public partial bool IsOpen { get; set; }

    public NavigationPaneViewModel(ISettingsService settings, Setting<bool> isOpenSetting)
    {
        _settings = settings;
        _isOpenSetting = isOpenSetting;
        _preferredIsOpen = settings.Get(isOpenSetting);
        IsOpen = _preferredIsOpen;
    }

    partial void OnIsOpenChanged(bool value)
    {
        // The equality check also skips a settings write when the constructor assigns the loaded
        // value.
        if (_isNarrow || value == _preferredIsOpen) return;
        _preferredIsOpen = value;
        _settings.Set(_isOpenSetting, value);
    }

    public void SetNarrowLayout(bool isNarrow, Action<bool> applyInlinePane)
    {
        // The layout is unchanged, so the callback is re-applied from the current state; for
        // example, wide and open passes true.
        if (_isNarrow == isNarrow)
        {
            applyInlinePane(IsInline);
            return;
        }

        if (isNarrow)
        {
            _isNarrow = true;
            applyInlinePane(false);
            IsOpen = false;
            return;
        }

        // The restored IsOpen equals the preference, so OnIsOpenChanged writes nothing back to
        // settings.
        applyInlinePane(_preferredIsOpen);
        _isNarrow = false;
        IsOpen = _preferredIsOpen;
    }

    public void Toggle(Action<bool> applyInlinePane)
    {
        if (_isNarrow)
        {
            // In narrow mode only the overlay toggles; the display mode stays compact and nothing
            // is persisted.
            IsOpen = !IsOpen;
        }
        else if (IsOpen)
        {
            IsOpen = false;
            applyInlinePane(false);
        }
        else
        {
            applyInlinePane(true);
            IsOpen = true;
        }
    }

    public void CloseOverlay()
    {
        if (_isNarrow)
        {
            IsOpen = false;
        }
    }

    private bool IsInline => !_isNarrow && IsOpen;
}
