/*
 * Builds prompter displays in three ways: physical ones named from settings, new virtual ones on
 * the primary display area, and virtual ones restored from a stored record. Names come from the
 * settings service and display areas from the display area service.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Services;
using Obvoto.Studio.Common.Models;

namespace Obvoto.Prompter.Models.Prompter.Display;

internal class PrompterDisplayFactory : IPrompterDisplayFactory
{
    private readonly IDisplayAreaService _displayAreaService;
    private readonly ISettingsService _settingsService;

    public PrompterDisplayFactory(IDisplayAreaService displayAreaService, ISettingsService settingsService)
    {
        _displayAreaService = displayAreaService;
        _settingsService = settingsService;
    }

    public IPrompterDisplay CreatePhysicalPrompterDisplay(string displayName, string serial, PROMPTER_DEVICE_TYPE model, DisplayAreaInfo displayArea)
    {
        // The custom name saved in settings under this serial's scope and the name the device
        // gives are both passed to Normalize, which yields the name used.
        var name = RenamableDeviceName.Normalize(_settingsService.Get<string>(Settings.CustomDeviceName.WithScope(serial)), displayName);
        return new PrompterDisplay(serial, name, displayArea, PrompterType.PhysicalPrompter, model);
    }

    private static string CreateVirtualPrompterSerial()
    {
        // Every call builds a fresh id from "virtual-" and a new GUID, so each new virtual
        // prompter gets its own id.
        return $"virtual-{Guid.NewGuid()}";
    }

    public IPrompterDisplay CreateVirtualPrompterDisplay(string displayName, DisplayAreaInfo displayArea)
    {
        var serial = CreateVirtualPrompterSerial();
        // The area passed in is not used; it is replaced by the primary display area.
        displayArea = _displayAreaService.DisplayAreas.FirstOrDefault(da => da.Value.IsPrimary).Value;
        return new PrompterDisplay(serial, displayName, displayArea, PrompterType.VirtualPrompter, null);
    }

    public IPrompterDisplay LoadVirtualPrompterDisplay(PrompterRecord prompterRecord)
    {
        var associatedDisplayId = _settingsService.Get<string>(Settings.FixedDisplayId.WithScope(prompterRecord.Id));
        // First tries the display id fixed for this record in settings. If no area has that key,
        // it falls back to the primary area, then to DisplayAreaInfo.Default.
        var displayArea = _displayAreaService.DisplayAreas.FirstOrDefault(displayArea => displayArea.Key == associatedDisplayId).Value ??
                          _displayAreaService.DisplayAreas.FirstOrDefault(displayArea => displayArea.Value.IsPrimary).Value ??
                          DisplayAreaInfo.Default;
        var name = RenamableDeviceName.Normalize(prompterRecord.Name, string.Empty);
        return new PrompterDisplay(prompterRecord.Id, name, displayArea, prompterRecord.Type, prompterRecord.Model);
    }
}
