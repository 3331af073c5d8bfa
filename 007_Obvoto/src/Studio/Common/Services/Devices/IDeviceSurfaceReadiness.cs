/*
 * Exposes one awaitable readiness step; this interface gives no behaviour of its own.
 */
using System.Threading.Tasks;

namespace Obvoto.Studio.Common.Services.Devices;

public interface IDeviceSurfaceReadiness
{
    Task EnsureReadyAsync();
}
