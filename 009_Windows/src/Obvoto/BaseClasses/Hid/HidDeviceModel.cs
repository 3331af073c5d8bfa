using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Windows.Devices.Enumeration;
using Windows.Win32;
using Windows.Win32.Foundation;
using Microsoft.Extensions.Logging;
using Microsoft.Win32.SafeHandles;

namespace Obvoto.BaseClasses.Hid;

/// <summary>
/// Represents a HID device discovered on the system, carrying identity information obtained
/// from <see cref="DeviceInformation"/> properties and able to open, read from, and write to the device.
/// All Win32 HID I/O is performed via CsWin32 source-generated P/Invoke (see NativeMethods.txt).
/// </summary>
/// <remarks>
/// Device discovery uses <c>Windows.Devices.Enumeration.DeviceInformation.FindAllAsync()</c> with an AQS filter
/// matching the HID <c>GUID_DEVINTERFACE_HID</c> device interface class; the VID, PID, UsagePage, UsageId, and
/// ContainerId properties are populated from <c>PKEY_DeviceInterface_HID_*</c> via the additional properties list.
/// </remarks>
public sealed class HidDeviceModel : IHidDeviceModel
{
    // -------------------------------------------------------------------------
    // Windows Devices.Enumeration

    /// <summary>The HID device interface class GUID as an AQS filter string.</summary>
    private const string HidDeviceInterfaceClass = "{4D1E55B2-F16F-11CF-88CB-001111000030}";

    /// <summary>The PKEY_DeviceInterface_HID format ID.</summary>
    private const string HidPropFmtId = "{CBF38310-4A17-4310-A1EB-247F0B67593B}";

    /// <summary>PKEY_DeviceInterface_HID_UsagePage (PID 2).</summary>
    private const string PropUsagePage = $"{HidPropFmtId} 2";

    /// <summary>PKEY_DeviceInterface_HID_UsageId (PID 3).</summary>
    private const string PropUsageId = $"{HidPropFmtId} 3";

    /// <summary>PKEY_DeviceInterface_HID_VendorId (PID 5).</summary>
    private const string PropVendorId = $"{HidPropFmtId} 5";

    /// <summary>PKEY_DeviceInterface_HID_ProductId (PID 6).</summary>
    private const string PropProductId = $"{HidPropFmtId} 6";

    /// <summary>
    /// These keys must match the lookups in EnumerateAsync; a key missing here is never filled in
    /// and its device is skipped or shown as 0.
    /// </summary>
    private static readonly string[] AdditionalProperties =
    [
        "System.Devices.ContainerId",
        PropVendorId,
        PropProductId,
        PropUsagePage,
        PropUsageId,
    ];

    // -------------------------------------------------------------------------
    // HID I/O state

    private FileStream? _stream;           // non-null while open
    private SafeFileHandle? _win32Handle;  // Win32 HANDLE taken from _stream for CsWin32 HID calls
    /// <summary>
    /// Null while closed; recreated on every open.
    /// </summary>
    private CancellationTokenSource? _readCts;
    /// <summary>
    /// Starts completed so Close and Dispose work before any open.
    /// </summary>
    private Task _readTask = Task.CompletedTask;

    // -------------------------------------------------------------------------
    // Identity properties (set at discovery time)

    /// <summary>The device instance path — e.g. "\\?\HID#VID_xxxx&amp;PID_xxxx#...#{4d1e55b2-...}".</summary>
    public string DeviceId { get; }

    /// <inheritdoc/>
    public string Name { get; }

    /// <summary>Vendor ID (VID).</summary>
    public ushort VendorId { get; }

    /// <summary>Product ID (PID).</summary>
    public ushort ProductId { get; }

    /// <summary>
    /// HID usage page, or 0 if unavailable.
    /// Obtained from <c>PKEY_DeviceInterface_HID_UsagePage</c> without opening the device.
    /// </summary>
    public ushort UsagePage { get; }

    /// <summary>
    /// HID usage ID within the usage page, or 0 if unavailable.
    /// Obtained from <c>PKEY_DeviceInterface_HID_UsageId</c> without opening the device.
    /// </summary>
    public ushort UsageId { get; }

    /// <summary>
    /// Windows device container ID (formatted as "{xxxxxxxx-xxxx-...}"), or null if unavailable.
    /// Devices on the same physical USB chip share the same container ID; use this to group
    /// multiple HID interfaces (e.g. display + touch) of one hardware unit.
    /// </summary>
    public string? ContainerId { get; }

    /// <summary>Hardware serial number, or null before opening or when the device reports none.</summary>
    public string? SerialNumber { get; private set; }

    /// <summary>Whether the device currently has an open handle.</summary>
    public bool IsOpen => _stream is not null;

    // -------------------------------------------------------------------------

    /// <summary>Raised when an input report is received from the device.</summary>
    public event EventHandler<byte[]>? InputReportReceived;

    internal HidDeviceModel(
        string deviceId, string name,
        ushort vendorId, ushort productId,
        ushort usagePage, ushort usageId,
        string? containerId)
    {
        DeviceId    = deviceId;
        Name        = name;
        VendorId    = vendorId;
        ProductId   = productId;
        UsagePage   = usagePage;
        UsageId     = usageId;
        ContainerId = containerId;
    }

    // -------------------------------------------------------------------------

    /// <summary>
    /// Enumerates all HID devices whose VID and PID match the specified values.
    /// </summary>
    /// <param name="vendorId">Vendor ID to filter by.</param>
    /// <param name="productId">Product ID to filter by.</param>
    public static async Task<IReadOnlyList<IHidDeviceModel>> EnumerateAsync(ushort vendorId, ushort productId)
    {
        // AQS filter matches the HID device interface class GUID exactly.
        // Using the AQS system property key lets the OS do the filtering at enumeration
        // time rather than opening each device individually.
        var queryStr = $"System.Devices.InterfaceClassGuid:=\"{HidDeviceInterfaceClass}\"";

        // Hardware HID interfaces expose VID/PID as properties.
        // This filters non-hardware interfaces that also register under the HID interface class GUID.
        // Pass properties here so Windows populates them at enumeration time.
        var infos = await DeviceInformation.FindAllAsync(queryStr, AdditionalProperties);

        // No opening happens here; each model stays closed until OpenAsync is called.
        var matches = new List<IHidDeviceModel>();
        foreach (var info in infos)
        {
            info.Properties.TryGetValue(PropVendorId,  out var vidBoxed);
            info.Properties.TryGetValue(PropProductId, out var pidBoxed);

            // Interfaces with a missing or non-ushort VID are skipped together with those whose
            // VID differs.
            if (vidBoxed is not ushort vid || vid != vendorId) continue;
            // Both VID and PID must match, so a device with the right VID but another PID is left
            // out.
            if (pidBoxed is not ushort pid || pid != productId) continue;

            info.Properties.TryGetValue("System.Devices.ContainerId", out var cidObj);
            // The GUID is kept as its string form, or null when the property is absent.
            var containerId = cidObj?.ToString();

            info.Properties.TryGetValue(PropUsagePage, out var upObj);
            info.Properties.TryGetValue(PropUsageId,   out var uiObj);

            matches.Add(new HidDeviceModel(
                info.Id,
                info.Name,
                vid,
                pid,
                upObj is ushort up ? up : (ushort)0,
                uiObj  is ushort ui ? ui : (ushort)0,
                containerId));
        }

        // If nothing matches, the result is an empty list, not null.
        return matches;
    }

    // -------------------------------------------------------------------------

    /// <summary>
    /// Opens the HID device for I/O, starts the background read loop, and populates identity
    /// properties (serial number, etc.) from the device.
    /// Returns <c>true</c> on success; <c>false</c> if the device is not present or cannot be accessed.
    /// </summary>
    public Task<bool> OpenAsync()
    {
        try
        {
            _stream = new FileStream(
                DeviceId,
                new FileStreamOptions
                {
                    Mode    = FileMode.Open,
                    Access  = FileAccess.ReadWrite,
                    Share   = FileShare.ReadWrite,
                    Options = FileOptions.Asynchronous,
                });
        }
        catch (UnauthorizedAccessException)
        {
            // Some HID interfaces refuse write access; opening read-only still allows input
            // reports, serial number and feature reads.
            try
            {
                _stream = new FileStream(
                    DeviceId,
                    new FileStreamOptions
                    {
                        Mode    = FileMode.Open,
                        Access  = FileAccess.Read,
                        Share   = FileShare.ReadWrite,
                        Options = FileOptions.Asynchronous,
                    });
            }
            catch { return Task.FromResult(false); }
        }
        catch
        {
            // Any other open failure, such as a device that is absent or in use, is reported as
            // false instead of being thrown.
            return Task.FromResult(false);
        }

        // Take the Win32 HANDLE from the FileStream for use with CsWin32 HID API calls.
        // The handle stays owned by the FileStream.
        _win32Handle = _stream.SafeFileHandle;

        // This runs before the read loop starts, so the serial is already set when the first
        // report event fires.
        SerialNumber = ReadSerialNumber(_win32Handle);

        _readCts  = new CancellationTokenSource();
        // Started without awaiting; the loop runs until cancellation, end of stream or an I/O
        // error.
        _readTask = ReadLoopAsync(_readCts.Token);

        return Task.FromResult(true);
    }

    /// <summary>
    /// Closes the device and releases all resources. Safe to call multiple times.
    /// </summary>
    public void Close()
    {
        // Cancel comes before the stream is disposed so the pending ReadAsync ends by cancellation
        // rather than on a disposed stream.
        _readCts?.Cancel();
        _readCts?.Dispose();
        _readCts = null;

        // SafeFileHandle is owned by _stream — do not dispose separately (double-close).
        _win32Handle = null;
        // The serial number is cleared because it is only valid while the device is open.
        SerialNumber = null;

        // Disposing the stream also closes the handle that the HID calls shared.
        _stream?.Dispose();
        _stream = null;

        // The read task is not awaited, so handlers may still run briefly after Close returns.
        _readTask = Task.CompletedTask;
    }

    // -------------------------------------------------------------------------
    // Background read loop

    private async Task ReadLoopAsync(CancellationToken ct)
    {
        var buffer = new byte[4096];

        // Every failure ends the loop silently, so a removed device simply stops raising events
        // and leaves IsOpen true until Close.
        try
        {
            while (!ct.IsCancellationRequested)
            {
                // The stream is read through _stream rather than a captured copy; Close sets it to
                // null, and the resulting exception is swallowed below.
                var bytesRead = await _stream!.ReadAsync(buffer, ct);
                // A zero-length read is taken as end of stream and ends the loop without raising
                // an event.
                if (bytesRead == 0) break;

                // A fresh array is sliced for each report, so handlers may keep it after the next
                // read reuses the buffer.
                InputReportReceived?.Invoke(this, buffer[..bytesRead]);
            }
        }
        catch (OperationCanceledException) { }
        catch (IOException) { }
        catch (Exception) { }
    }

    // -------------------------------------------------------------------------
    // HID feature/output reports via CsWin32

    /// <summary>
    /// Reads a feature report from the device. <paramref name="reportId"/> is placed in buf[0].
    /// Returns <c>null</c> on failure.
    /// </summary>
    public Task<byte[]?> GetFeatureReportAsync(ushort reportId, int bufferSize = 4096)
    {
        // Closed devices return null rather than throwing.
        if (_win32Handle is null) return Task.FromResult<byte[]?>(null);

        // bufferSize must be at least 1 for buf[0]; the whole buffer comes back, not just the
        // report length.
        var buf = new byte[bufferSize];
        // Only the low byte of reportId is used; for example, 0x0105 becomes report 0x05.
        buf[0] = (byte)reportId;

        return Task.FromResult<byte[]?>(
            PInvoke.HidD_GetFeature(_win32Handle, buf) ? buf : null);
    }

    /// <summary>Sends a feature report. <paramref name="reportId"/> is placed in buf[0] before sending.</summary>
    public Task<bool> SendFeatureReportAsync(ushort reportId, byte[] data)
    {
        if (_win32Handle is null) return Task.FromResult(false);

        // Copying keeps the caller's array unchanged when byte 0 is overwritten with the report
        // ID.
        var buf = new byte[data.Length];
        data.CopyTo(buf, 0);
        // Whatever the caller put in data[0] is replaced; an empty data array throws here.
        buf[0] = (byte)reportId;

        return Task.FromResult<bool>(PInvoke.HidD_SetFeature(_win32Handle, buf));
    }

    /// <summary>Sends an output report. <paramref name="reportId"/> is placed in buf[0] before sending.</summary>
    public Task<bool> SendOutputReportAsync(ushort reportId, byte[] data)
    {
        if (_win32Handle is null) return Task.FromResult(false);

        var buf = new byte[data.Length];
        data.CopyTo(buf, 0);
        // Only the low byte of reportId is sent, and an empty data array throws on this line.
        buf[0] = (byte)reportId;

        return Task.FromResult<bool>(PInvoke.HidD_SetOutputReport(_win32Handle, buf));
    }

    // -------------------------------------------------------------------------
    // HID string queries via CsWin32

    private static string? ReadSerialNumber(SafeFileHandle handle)
    {
        // Sized for 127 UTF-16 characters; a serial that fills the buffer leaves no terminator, so
        // IndexOf returns -1 and the result is null.
        Span<byte> bytes = stackalloc byte[254]; // 127 UTF-16 chars as raw bytes

        if (!PInvoke.HidD_GetSerialNumberString(handle, bytes))
            return null;

        // Cast raw bytes to char span and find the null terminator
        Span<char> chars = MemoryMarshal.Cast<byte, char>(bytes);
        // The buffer is not cleared first, so only the text before the first terminator is kept.
        var len = chars.IndexOf('\0');
        // Zero covers an empty serial string, and -1 covers a buffer with no terminator; both are
        // reported as null.
        if (len <= 0) return null;

        return chars[..len].ToString();
    }

    // -------------------------------------------------------------------------

    /// <summary>
    /// Dispose is synchronous, so we cancel and close without awaiting the read task.
    /// The background task will terminate promptly once the stream is closed.
    /// </summary>
    public void Dispose() => Close();
}
