/*
 * Wraps a read-only dictionary of readings keyed by HUD field. The indexer throws when a field is
 * absent, while TryGet reports absence by returning false.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using Windows.System;

namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Immutable snapshot of one product's readings, keyed by <see cref="CameraHudFieldId"/>.
/// </summary>
internal sealed class CameraHudReadings
{
    private readonly IReadOnlyDictionary<CameraHudFieldId, CameraParameterReading> _byField;

    public CameraHudReadings(IReadOnlyDictionary<CameraHudFieldId, CameraParameterReading> byField)
    {
        // The dictionary is kept by reference, not copied.
        _byField = byField;
    }

    public CameraParameterReading this[CameraHudFieldId id] => _byField[id];

    public bool TryGet(CameraHudFieldId id, out CameraParameterReading reading)
        => _byField.TryGetValue(id, out reading!);
}
