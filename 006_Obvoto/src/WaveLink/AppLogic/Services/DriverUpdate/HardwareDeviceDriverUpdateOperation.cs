/*
 * Narrows the default driver-update operation so that its driver list comes from the update
 * manifest, filtered by one hardware device's vendor and product IDs. The constructor forwards
 * every other setting to the base class and keeps only the two IDs, which the override hands to
 * the update manager along with the manifest data.
 */
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Services.DriverUpdate;

/// <summary>
/// Driver-update operation that resolves its driver package via a
/// hardware device's VendorId / ProductId.
/// </summary>
internal sealed class HardwareDeviceDriverUpdateOperation : DefaultDriverUpdateOperation
{
    /// <summary>
    /// Kept only to filter manifest drivers; neither ID is validated, so any int is passed on as
    /// given.
    /// </summary>
    private readonly int _vendorId;
    private readonly int _productId;

    public HardwareDeviceDriverUpdateOperation(
        int vendorId,
        int productId,
        string driverName,
        bool forceDriverInstall,
        Version? currentAppVersion,
        IDeviceUpdateManager updateManager,
        ILogger<DefaultDriverUpdateOperation> logger,
        IFactory<ILogger<DefaultDriverUpdateDefinition>> logFactory,
        ITrustedInstallerExecutorFactory trustedInstallerExecutorFactory,
        string? localDriverPath = null)
        : base(
            driverName,
            forceDriverInstall,
            currentAppVersion,
            updateManager,
            logger,
            logFactory,
            trustedInstallerExecutorFactory,
            localDriverPath)
    {
        _vendorId = vendorId;
        _productId = productId;
    }

    /// <summary>
    /// Returns the update manager's list unchanged, including null, with no further filtering here.
    /// </summary>
    protected override IReadOnlyList<DriverDetails>? GetDriverDetailsFromManifest(
        IDeviceUpdateManager updateManager,
        UpdateJsonModel updateData)
        => updateManager.GetDriversForHardwareDevice(_vendorId, _productId, updateData);
}
