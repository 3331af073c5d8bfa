using System;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.DataTypes;

namespace Obvoto.Studio.Models.EDID;

/// <summary>
/// An EDID entry as it is shown in settings. It can be compared with other models and with raw
/// records, so duplicate records can be detected.
/// </summary>
public interface IEDIDModel : IGroupableItem, IDisposable, IEquatable<IEDIDModel>,
    IEquatable<EDIDRecord>
{
    /// <summary>
    /// Raw EDID data that is written to the device.
    /// </summary>
    EDIDRecord Record { get; }

    /// <summary>
    /// File the EDID was loaded from; custom entries are kept as files.
    /// </summary>
    string FilePath { get; }

    /// <summary>
    /// Custom entries can be removed; Obvoto entries are built in.
    /// </summary>
    ProviderType Provider { get; }

    /// <summary>
    /// Display name of the entry.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Marks the device default EDID; it is settable because the default is known only after it is
    /// read from the device.
    /// </summary>
    bool IsDefault { get; set; }
}
