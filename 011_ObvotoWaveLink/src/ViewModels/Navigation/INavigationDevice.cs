/*
 * Read-only device facts for navigation: name, onboarding state, and model type details.
 */
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.ViewModels.Navigation;

internal interface INavigationDevice
{
    string Name { get; }
    bool IsOnboarded { get; }
    bool IsXLRPro { get; }
    XLRProSubType XLRProSubType { get; }
    WaveDeviceType WaveDeviceType { get; }
}
