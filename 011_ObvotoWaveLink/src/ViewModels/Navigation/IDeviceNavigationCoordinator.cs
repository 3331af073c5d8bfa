/*
 * Disposable navigation coordinator. It can reload from the device list and select fixed items,
 * and it has a suppression flag and a wait bounded by a timeout.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation;

internal interface IDeviceNavigationCoordinator : IDisposable
{
    void ReloadNavigationFromDeviceList();
    void SelectMarketplaceItem();
    void SelectMixingTableItem();
    void SelectSoundboardItem();
    bool SuppressObvotoDeviceNavigationUpdates { get; set; }
    Task WaitUntilNavigationSettledAsync(TimeSpan timeout);
}
