/*
 * Asynchronously supplies a CameraParameterReading for a requested CameraHudFieldId.
 */
using System.Threading.Tasks;

namespace Obvoto.Studio.ViewModels.Hud;

internal interface ICameraParameterProvider
{
    Task<CameraParameterReading> ReadAsync(CameraHudFieldId field);
}
