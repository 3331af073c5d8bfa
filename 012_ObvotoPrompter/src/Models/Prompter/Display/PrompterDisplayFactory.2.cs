/*
 * Builds IPrompterDisplay instances in three cases: a physical prompter found by serial, a new
 * virtual prompter, and a display restored from a saved PrompterRecord. Settings supply a custom
 * name for physical prompters, keyed by serial. They also supply a fixed display ID for restored
 * prompters, keyed by record ID. New virtual prompters take the primary display area. Restored
 * ones fall back to it, then to DisplayAreaInfo.Default, when their saved display is absent.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Services;
using Obvoto.Studio.Common.Models;
using Settings = Obvoto.Prompter.Configuration.Settings;

namespace Obvoto.Prompter.Models.Prompter.Display;

/// <inheritdoc cref="IPrompterDisplayFactory" />
internal class PrompterDisplayFactory : IPrompterDisplayFactory
{
    private readonly IDisplayAreaService _displayAreaService;
    private readonly ISettingsService _settingsService;

    public PrompterDisplayFactory(IDisplayAreaService displayAreaService, ISettingsService settingsService)
    {
        _displayAreaService = displayAreaService;
        _settingsService = settingsService;
    }

    /// <inheritdoc />
    public IPrompterDisplay CreatePhysicalPrompterDisplay(
        string displayName,
        string serial,
        DisplayAreaInfo displayArea)
    {
        // The settings key is scoped by serial, so each serial can carry its own custom name.
        var customName = _settingsService.Get<string>(Settings.CustomDeviceName.WithScope(serial));
        var displayNameWithCustomValue = RenamableDeviceName.Normalize(customName, displayName);

        // The serial doubles as the display's unique ID.
        return new PrompterDisplay(serial, displayNameWithCustomValue, displayArea, PrompterType.PhysicalPrompter);
    }

    private static string CreateVirtualPrompterSerial()
    {
        // Each call yields a new GUID-based ID, and the prefix sets it apart from physical
        // serials.
        return $"virtual-{Guid.NewGuid()}";
    }

    /// <inheritdoc />
    public IPrompterDisplay CreateVirtualPrompterDisplay(string displayName, DisplayAreaInfo displayArea)
    {
        var uniqueId = CreateVirtualPrompterSerial();

        //  We don't actually use "displayArea", because we immediately overwrite it with the primary display
        //  area, which makes more sense for a "virtual" prompter.
        displayArea = _displayAreaService
                     .DisplayAreas
                     .FirstOrDefault(c => c.Value.IsPrimary)
                     .Value;

        // There is no DisplayAreaInfo.Default fallback here. If no area is primary, FirstOrDefault
        // returns the default pair and its null Value is passed on.
        return new PrompterDisplay(uniqueId, displayName, displayArea, PrompterType.VirtualPrompter);
    }

    /// <inheritdoc />
    public IPrompterDisplay LoadVirtualPrompterDisplay(PrompterRecord prompterRecord)
    {
        // The key is scoped by record ID, so each prompter keeps its own fixed display choice.
        var associatedDisplayId = _settingsService.Get<string>(Settings.FixedDisplayId.WithScope(prompterRecord.Id));

        //  Find the display area that matches the associated display ID
        //  or use the main monitor area if no specific display is found.
        var displayArea = _displayAreaService
                         .DisplayAreas
                         .FirstOrDefault(displayArea => displayArea.Key == associatedDisplayId)
                         .Value
                       ?? _displayAreaService
                         .DisplayAreas
                         .FirstOrDefault(displayArea => displayArea.Value.IsPrimary)
                         .Value
                       ?? DisplayAreaInfo.Default;

        // The fallback is empty, so the name comes only from the record through Normalize.
        var displayName = RenamableDeviceName.Normalize(prompterRecord.Name, string.Empty);

        // Reusing the record's ID and type lets a reloaded prompter keep its identity.
        return new PrompterDisplay(prompterRecord.Id, displayName, displayArea, prompterRecord.Type);
    }
}
