/*
 * Checks NavigationItemsComposer, which takes the sidebar items as separate view models plus a
 * placeholder flag and a DFU flag, and returns them as one ordered list. Each item is created
 * once, so Assert.Equal can compare the returned list with the very same instances in the expected
 * order.
 */
using Obvoto.WaveLink.ViewModels.Navigation;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The sidebar lists the devices first, then Wave Cast, then the mixing table, audio flow and soundboard;
// while a device is in firmware recovery (DFU) only the devices are offered.
public class NavigationTests
{
    [Fact]
    public void Sidebar_ListsDevicesThenMixing_AndOnlyDevicesDuringRecovery()
    {
        var devicesHeader = new NavigationItemHeaderViewModel("Your devices");
        var device = new NavigationItemHeaderViewModel("Wave XLR");
        var noDevice = new NavigationItemNoObvotoDeviceConnectedViewModel();
        var waveCast = new NavigationItemHeaderViewModel("Wave Cast");
        var separator = new NavigationItemSeparatorViewModel();
        var mixingHeader = new NavigationItemHeaderViewModel("Sounds and mixes");
        var mixingTable = new NavigationItemMixingTableViewModel();
        var audioFlow = new NavigationItemAudioFlowViewModel();
        var soundboard = new NavigationItemSoundboardViewModel();

        // Only the placeholder flag and the DFU flag vary between calls. Every item argument stays
        // the same, and the Wave Cast items are passed last.
        IReadOnlyList<INavigationItemViewModel> Compose(bool placeholder, bool dfu) => NavigationItemsComposer.ComposeCanonicalOrder(
            devicesHeader, [device], placeholder, noDevice, dfu, separator, mixingHeader, mixingTable, audioFlow, soundboard, [waveCast]);

        // With the placeholder on and no recovery, the no-device entry follows the device list.
        // Wave Cast then comes before the separator, even though it was passed after the
        // soundboard.
        Assert.Equal([devicesHeader, device, noDevice, waveCast, separator, mixingHeader, mixingTable, audioFlow, soundboard], Compose(placeholder: true, dfu: false));
        // In recovery the list ends after the devices. The placeholder is off here, so the
        // no-device entry isn't expected either.
        Assert.Equal([devicesHeader, device], Compose(placeholder: false, dfu: true));
        // The first argument is 0 in both calls, so the result turns only on hasXLRProDevice.
        Assert.True(NavigationItemsComposer.HasKnownDeviceAtStartup(0, hasXLRProDevice: true));
        Assert.False(NavigationItemsComposer.HasKnownDeviceAtStartup(0, hasXLRProDevice: false));
    }
}
