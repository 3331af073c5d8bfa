using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// View model holding data for the UpdatingFirmware screen.
/// </summary>
internal class UpdatingFirmwareScreenViewModel : ObservableObject;
