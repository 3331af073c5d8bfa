/*
 * Defines two settings under the shared "Shortcuts" category, each built once into a static
 * property with source-generated JSON metadata. One is the list of OS-reserved key combinations,
 * which defaults to six Ctrl/Alt chords. The other holds the user's saved shortcut bindings and
 * defaults to an empty version-1 set.
 */
using System.Collections.Generic;
using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.Core.Shortcuts;

public static class ShortcutSettings
{
    /// <summary>
    /// Passed as the category of both settings below, so editing it affects both.
    /// </summary>
    public const string Category = "Shortcuts";

    /// <summary>
    /// Built-in Windows OS shortcuts that must be blocked entirely.
    /// </summary>
    private static IList<ReservedKeyCombination> GetDefaultOsReservedCombinations() =>
    [
        // Ctrl+Alt+Delete
        new ReservedKeyCombination(Windows.System.VirtualKey.Delete, Ctrl: true, Shift: false, Alt: true),
        // Alt+F4 (alt + F4)
        new ReservedKeyCombination(Windows.System.VirtualKey.F4, Ctrl: false, Shift: false, Alt: true),
        // Ctrl+Alt+Left / Ctrl+Alt+Right / Ctrl+Alt+Up / Ctrl+Alt+Down
        new ReservedKeyCombination(Windows.System.VirtualKey.Left, Ctrl: true, Shift: false, Alt: true),
        new ReservedKeyCombination(Windows.System.VirtualKey.Right, Ctrl: true, Shift: false, Alt: true),
        new ReservedKeyCombination(Windows.System.VirtualKey.Up, Ctrl: true, Shift: false, Alt: true),
        new ReservedKeyCombination(Windows.System.VirtualKey.Down, Ctrl: true, Shift: false, Alt: true),
    ];

    /// <summary>
    /// The setting name comes from nameof, so renaming this property also renames the setting; the
    /// default list is built once at type initialization.
    /// </summary>
    public static Setting<IList<ReservedKeyCombination>> OsReservedCombinations { get; } =
        new(Category, nameof(OsReservedCombinations), GetDefaultOsReservedCombinations(),
            BaseClassesCoreSettingsJsonContext.Default.IListReservedKeyCombination);

    /// <summary>
    /// The default starts Bindings as an empty list rather than null, tagged as Version 1.
    /// </summary>
    public static Setting<ShortcutsData> SavedBindings { get; } =
        new(Category, nameof(SavedBindings), new ShortcutsData { Version = 1, Bindings = new List<ShortcutBindingDto>() },
            BaseClassesCoreSettingsJsonContext.Default.ShortcutsData);
}
