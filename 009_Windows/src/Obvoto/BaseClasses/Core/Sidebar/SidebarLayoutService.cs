using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.Core.Sidebar;

/// <summary>Loads the persisted sidebar layout and saves it when the user changes it.</summary>
public sealed class SidebarLayoutService : ISidebarLayoutService
{
    private readonly ISettingsService _settings;
    private readonly Setting<SidebarLayoutSettings> _setting;

    /// <summary>
    /// Loads the persisted layout, falling back to the default for anything the persisted one doesn't
    /// cover. Registered via DI — inject <see cref="ISidebarLayoutService"/>.
    /// </summary>
    public SidebarLayoutService(ISettingsService settings, SidebarLayoutDefinition definition)
        : this(settings, definition, CommonSettings.SidebarLayout) { }

    /// <summary>
    /// Loads the persisted layout from <paramref name="setting"/>, for editors that keep their own layout.
    /// </summary>
    public SidebarLayoutService(ISettingsService settings, SidebarLayoutDefinition definition, Setting<SidebarLayoutSettings> setting)
    {
        _settings = settings;
        _setting = setting;
        Current = SidebarLayout.FromSettings(definition, settings.Get(setting));
    }

    /// <inheritdoc/>
    public SidebarLayout Current { get; private set; }

    /// <inheritdoc/>
    public event EventHandler? Changed;

    /// <inheritdoc/>
    public void Update(SidebarLayout layout)
    {
        // An equal layout returns early, so repeating an update neither writes settings nor raises
        // Changed.
        if (layout.Equals(Current))
            return;

        // Current is assigned before the settings write and before Changed, so handlers already
        // read the new layout.
        Current = layout;

        // The default layout is stored as nothing at all, so the settings file never accumulates
        // a copy of it and stays untouched until the user actually customises the sidebar.
        if (layout.IsDefault)
            _settings.Reset(_setting);
        else
            _settings.Set(_setting, layout.ToSettings());

        // Raised only after the write returns. If Set or Reset throws, Current is already the new
        // layout but no Changed follows.
        Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc/>
    public void Reset() => Update(SidebarLayout.CreateDefault(Current.Definition));
}

/// <summary>The persisted sidebar layout: the custom order of each group and the keys hidden from it.</summary>
public sealed record SidebarLayoutSettings
{
    public IReadOnlyDictionary<string, IReadOnlyList<string>> Groups { get; init; }

    public IReadOnlyList<string> Hidden { get; init; }
}
