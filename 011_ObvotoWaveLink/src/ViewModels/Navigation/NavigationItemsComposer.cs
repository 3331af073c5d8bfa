/*
 * Arranges the flat sidebar item list in a fixed order and decides whether a device was known at
 * startup; callers pass in ready-built items and flags, and the composer only orders them.
 */
using System.Collections.Generic;

namespace Obvoto.WaveLink.ViewModels.Navigation;

internal static class NavigationItemsComposer
{
    internal static bool HasKnownDeviceAtStartup(int obvotoDeviceCount, bool hasXLRProDevice)
    {
        // True when the count is above zero or the XLR Pro flag is set; for example, 0 and true
        // gives true, and 0 and false gives false.
        return obvotoDeviceCount > 0 | hasXLRProDevice;
    }

    internal static IReadOnlyList<INavigationItemViewModel> ComposeCanonicalOrder(NavigationItemHeaderViewModel headerYourDevices,
        IReadOnlyList<INavigationItemViewModel> deviceItems,
        bool includeNoObvotoDeviceConnectedPlaceholder,
        NavigationItemNoObvotoDeviceConnectedViewModel noObvotoDeviceConnected,
        bool isDfuModeActive,
        NavigationItemSeparatorViewModel separatorBeforeSoundsAndMixes,
        NavigationItemHeaderViewModel headerSoundsAndMixes,
        NavigationItemMixingTableViewModel mixingTable,
        NavigationItemAudioFlowViewModel audioFlow,
        NavigationItemSoundboardViewModel soundboard,
        IReadOnlyList<INavigationItemViewModel>? waveCastItems = null)
    {
        var list = new List<INavigationItemViewModel> { headerYourDevices };
        list.AddRange(deviceItems);

        if (includeNoObvotoDeviceConnectedPlaceholder)
        {
            list.Add(noObvotoDeviceConnected);
        }

        // In DFU mode the list ends here, so the WaveCast items and the whole sounds-and-mixes
        // group are dropped; for example, two devices with no placeholder give three entries.
        if (!isDfuModeActive)
        {
            // The WaveCast section sits right before the separator so it renders as
            // if it belongs to the Your Devices group.
            if (waveCastItems is not null)
            {
                list.AddRange(waveCastItems);
            }

            list.Add(separatorBeforeSoundsAndMixes);
            list.Add(headerSoundsAndMixes);
            list.Add(mixingTable);
            list.Add(audioFlow);
            list.Add(soundboard);
        }

        return list;
    }
}
