namespace Obvoto.Prompter.Models.Prompter.Display.Utility;

/// <summary>
///     Data class that groups 3 display identifiers allowing getting the display serial number from
///     - GDI device id
///     - serial number
///     - display name
/// </summary>
/// <param name="DisplayDeviceId">GDI display device id e.g. DISPLAY2</param>
/// <param name="Serial">serial number from the display edid</param>
/// <param name="DisplayName">name of the product e.g. MyProduct</param>
public record DisplayInfo(string DisplayDeviceId, string Serial, string DisplayName);

/// <summary>
///     Represents a complete, parsed EDID (Extended Display Identification Data) structure.
/// </summary>
public sealed class Edid
{
    /// <summary>
    ///     Three-character EISA manufacturer ID.
    /// </summary>
    public string ManufacturerId { get; init; } = string.Empty;

    /// <summary>
    ///     Manufacturer-assigned product code.
    /// </summary>
    public ushort ProductCode { get; init; }

    /// <summary>
    ///     Serial number (if present, otherwise 0).
    /// </summary>
    public uint SerialNumber { get; init; }

    /// <summary>
    ///     Week of manufacture (1–53).
    /// </summary>
    public int ManufactureWeek { get; init; }

    /// <summary>
    ///     Year of manufacture (e.g., 2024).
    /// </summary>
    public int ManufactureYear { get; init; }

    /// <summary>
    ///     Display name from descriptor block (if present).
    /// </summary>
    public string? MonitorName { get; init; }

    /// <summary>
    ///     Parsed detailed timing descriptors.
    /// </summary>
    public IReadOnlyList<DetailedTimingDescriptor> DetailedTimings { get; init; } = [];

    /// <summary>
    ///     Extension blocks (e.g. CEA-861, DisplayID).
    /// </summary>
    public IReadOnlyList<EdidExtension> Extensions { get; init; } = [];

    /// <summary>
    ///     Raw number of extension blocks from header.
    /// </summary>
    public byte RawExtensionCount { get; init; }

    /// <summary>
    ///     Convenience property to get a brief descriptor.
    /// </summary>
    public override string ToString() =>
        $"{MonitorName ?? "Unknown Monitor"} ({ManufacturerId} {ProductCode}, {ManufactureWeek}/{ManufactureYear})";
}

/// <summary>
///     Base type for EDID extension blocks.
/// </summary>
public abstract class EdidExtension
{
    /// <summary>
    /// Tag and revision are set once from the block header and stay read-only afterwards.
    /// </summary>
    protected EdidExtension(byte tag, byte revision)
    {
        Tag = tag;
        Revision = revision;
    }

    /// <summary>
    /// Block tag from the extension header; subclasses such as CeaExtension are chosen from it.
    /// </summary>
    public byte Tag { get; }
    public byte Revision { get; }
}

/// <summary>
///     CEA-861 extension block (e.g. HDMI/TV timings).
/// </summary>
public sealed class CeaExtension(byte tag, byte rev, byte dtdStart, bool underscan, bool basicAudio, bool y444, bool y422, List<string> audio, List<string> video) : EdidExtension(tag, rev)
{
    /// <summary>
    /// The supplied lists are kept by reference behind read-only views, so later changes to them by
    /// the caller show through here.
    /// </summary>
    public IReadOnlyList<string> AudioFormats { get; } = audio;
    public bool BasicAudio { get; } = basicAudio;
    /// <summary>
    /// Offset of the first detailed timing descriptor within this extension block, as read from its
    /// header.
    /// </summary>
    public byte DtdStart { get; } = dtdStart;
    public bool UnderscanSupported { get; } = underscan;
    public bool YCbCr422 { get; } = y422;
    public bool YCbCr444 { get; } = y444;
    public IReadOnlyList<string> VideoModes { get; } = video;
}

/// <summary>
///     Detailed timing descriptor with helper info.
/// </summary>
public sealed class DetailedTimingDescriptor
{
    /// <summary>
    ///     Pixel clock in kHz.
    /// </summary>
    public uint PixelClockKHz { get; init; }

    /// <summary>
    ///     Horizontal active width.
    /// </summary>
    public int HorizontalActive { get; init; }

    /// <summary>
    ///     Vertical active height.
    /// </summary>
    public int VerticalActive { get; init; }

    /// <summary>
    ///     Convenience string for quick logging.
    /// </summary>
    public override string ToString() => $"{HorizontalActive}x{VerticalActive} @ PixelClock={PixelClockKHz}kHz";
}
