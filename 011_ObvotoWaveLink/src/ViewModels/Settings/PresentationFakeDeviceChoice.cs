using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.Mocks;

namespace Obvoto.WaveLink.ViewModels.Settings;

// One Add-dropdown entry: the model plus the color variant that distinguishes
// otherwise identical rows of a model offered in two colors.
internal sealed record PresentationFakeDeviceChoice(WaveDeviceType WaveDeviceType, HardwareColorVariant ColorVariant);
