/*
 * Grants per-device access to the support layer: acquiring is async, cancellable and returns an
 * IAsyncDisposable; HasAccess and ReleaseAccess take a device, and CurrentDevice exposes one.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services;

internal interface IEgavdsDeviceCoordinator
{
  VideoDeviceViewModel CurrentDevice { get; }
  bool HasAccess(VideoDeviceViewModel videoDevice);
  Task<IAsyncDisposable> AcquireEgavdsAccessAsync(VideoDeviceViewModel videoDevice, CancellationToken cancellationToken = default);
  void ReleaseAccess(VideoDeviceViewModel videoDevice);
}
