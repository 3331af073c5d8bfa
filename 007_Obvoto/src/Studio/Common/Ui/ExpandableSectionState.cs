namespace Obvoto.Studio.Common.Ui;

using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;

/// <summary>
///     A section's current expanded state, backed by a settings store so it survives a session switch.
/// </summary>
public sealed partial class ExpandableSectionState(ISettingsService settingsService, string deviceScopeKey, string sectionKey, bool defaultExpanded = true)
    : ObservableObject, IExpandable
{
    /// <summary>
    /// The keys are kept so each write targets the same device scope and section that the initial
    /// value was read from.
    /// </summary>
    private readonly ISettingsService _settingsService = settingsService;

    private readonly string _deviceScopeKey = deviceScopeKey;

    private readonly string _sectionKey = sectionKey;

    /// <inheritdoc />
    public bool IsExpandable { get; } = true;

    /// <inheritdoc />
    [ObservableProperty]
    public partial bool IsExpanded { get; set; } = SectionExpansionStore.Get(settingsService, deviceScopeKey, sectionKey, defaultExpanded);

    /// <summary>
    /// Every change is written straight to the settings store, including the first user change
    /// after the initial read.
    /// </summary>
    partial void OnIsExpandedChanged(bool value)
    {
        SectionExpansionStore.Set(_settingsService, _deviceScopeKey, _sectionKey, value);
    }
}
