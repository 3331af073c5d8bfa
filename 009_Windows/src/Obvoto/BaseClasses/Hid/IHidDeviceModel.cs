/*
 * Contract for one HID device: identity such as vendor, product and usage ids, open and close, an
 * event carrying input report bytes, and feature and output report calls keyed by report id.
 */
using System;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Hid;

public interface IHidDeviceModel : IDisposable
{
    string DeviceId { get; }
    string Name { get; }
    ushort VendorId { get; }
    ushort ProductId { get; }
    ushort UsagePage { get; }
    ushort UsageId { get; }
    string ContainerId { get; }
    string SerialNumber { get; }
    bool IsOpen { get; }

    event EventHandler<byte[]>? InputReportReceived;

    Task<bool> OpenAsync();
    void Close();

    /// <summary>
    /// Reads into a 4096-byte buffer unless given a size, and its result can be null.
    /// </summary>
    Task<byte[]?> GetFeatureReportAsync(ushort reportId, int bufferSize = 4096);
    Task<bool> SendFeatureReportAsync(ushort reportId, byte[] data);
    Task<bool> SendOutputReportAsync(ushort reportId, byte[] data);
}
