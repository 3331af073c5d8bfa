/*
 * Decodes a raw EDID buffer (a 128-byte base block plus optional 128-byte extension blocks) into
 * an Edid object. Parse first checks the buffer length, then the base block's header and checksum.
 * It reads identity fields at fixed offsets and scans the four 18-byte descriptor slots for
 * detailed timings and a monitor name. It then walks the extension blocks, limited by both the
 * declared count and the bytes actually present. Each extension is checksum-validated, tag 0x02
 * blocks are parsed, and while no name is known their descriptor area is searched for one. A bad
 * length throws ArgumentException, and a bad header or checksum throws InvalidOperationException.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Text;

namespace Obvoto.Prompter.Models.Prompter.Display.Utility;

public static class EdidParser
{
    public static Edid Parse(ReadOnlySpan<byte> data)
    {
        // A zero-length span passes this check (0 % 128 is 0) and is rejected by the next one
        // instead.
        if (data.Length % 128 != 0)
            throw new ArgumentException("EDID span length must be a multiple of 128 bytes.", nameof(data));

        if (data.Length < 128)
            throw new ArgumentException("At least one 128-byte EDID block required.", nameof(data));

        ReadOnlySpan<byte> baseBlock = data.Slice(0, 128);

        // Header signature at offset 0..7
        ValidateHeader(baseBlock);

        // Checksum for base block
        ValidateChecksum(baseBlock);

        // Manufacturer ID (3 letters packed) at bytes 8..9
        string manufacturerId = DecodeManufacturerId(baseBlock.Slice(8, 2));

        // Product code (little endian UInt16) at 10..11
        ushort productCode = BinaryPrimitives.ReadUInt16LittleEndian(baseBlock.Slice(10, 2));

        // Serial number (little endian UInt32) at 12..15
        uint serial = BinaryPrimitives.ReadUInt32LittleEndian(baseBlock.Slice(12, 4));

        // Week (16) and Year (17 + 1990)
        int week = baseBlock[16];
        // Byte 17 is an offset from 1990, so a stored 30 gives 2020; the week byte is passed
        // through with no range check.
        int year = 1990 + baseBlock[17];

        // Extension count at 126
        byte extensionCount = baseBlock[126];

        // Parse base block detailed timing descriptors (54..108 step 18)
        var detailedTimings = ParseDetailedTimingDescriptors(baseBlock);

        // Detect optional descriptors (monitor name)
        string? monitorName = ExtractMonitorName(baseBlock);

        // Parse extensions
        var extensions = new List<EdidExtension>();
        int maxBlocks = (data.Length / 128);
        // The blocks actually present cap the declared count: a base block declaring 3 extensions
        // in a 256-byte span gives min(4, 2) = 2, so only block 1 is read, and a count of 0 skips
        // the loop entirely.
        int totalUsable = Math.Min(1 + extensionCount, maxBlocks); // base + declared extensions

        for (int i = 1; i < totalUsable; i++)
        {
            ReadOnlySpan<byte> ext = data.Slice(i * 128, 128);
            // Every extension in range must checksum to zero before its tag is looked at, so one
            // bad extension fails the whole parse.
            ValidateChecksum(ext);

            // Only tag 0x02 produces an entry in Extensions; blocks with other tags are validated
            // and otherwise ignored.
            switch (ext[0])
            {
                case 0x02: // CEA-861 family
                    var cea = ParseExtension(ext);
                    if (cea != null) extensions.Add(cea);
                    break;
            }

            // Attempt name extraction from any extension that might lack base-block name
            if (monitorName == null)
            {
                // The first name found wins, because later extensions are searched only while
                // monitorName is still null.
                monitorName = ExtractMonitorNameFromExtension(ext);
            }
        }

        // RawExtensionCount keeps the declared count even when fewer blocks were present in the
        // span.
        return new Edid
        {
            ManufacturerId = manufacturerId,
            ProductCode = productCode,
            SerialNumber = serial,
            ManufactureWeek = week,
            ManufactureYear = year,
            DetailedTimings = detailedTimings,
            Extensions = extensions,
            MonitorName = monitorName,
            RawExtensionCount = extensionCount
        };
    }

    #region Parsing Helpers

    /// <summary>
    /// Compares the first 8 bytes of the block one by one and throws on the first byte that
    /// differs.
    /// </summary>
    private static void ValidateHeader(ReadOnlySpan<byte> block)
    {
        // Canonical EDID header: 00 FF FF FF FF FF FF 00
        byte[] expected = { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 };
        for (int i = 0; i < expected.Length; i++)
        {
            if (block[i] != expected[i])
                throw new InvalidOperationException("Invalid EDID header.");
        }
    }

    /// <summary>
    /// Adds all 128 bytes, including the final checksum byte, and passes only if the low byte of
    /// the total is zero, e.g. a total of 0x1F00 passes and 0x1F01 fails.
    /// </summary>
    private static void ValidateChecksum(ReadOnlySpan<byte> block)
    {
        int sum = 0;
        for (int i = 0; i < 128; i++)
            sum += block[i];

        // Sum must be 0 modulo 256
        if ((sum & 0xFF) != 0)
            throw new InvalidOperationException("EDID block checksum invalid.");
    }

    /// <summary>
    /// Reads the two bytes big-endian and splits bits 14–10, 9–5 and 4–0 into three letters, so raw
    /// 0x0421 gives 1, 1, 1, which is "AAA"; a field of 0 yields '@'.
    /// </summary>
    private static string DecodeManufacturerId(ReadOnlySpan<byte> manufacturerBytes)
    {
        // EDID stores 5-bit letters (A=1..Z=26), packed into two bytes (big endian style pairs)
        ushort raw = BinaryPrimitives.ReadUInt16BigEndian(manufacturerBytes);
        char c1 = (char)(((raw >> 10) & 0x1F) + 'A' - 1);
        char c2 = (char)(((raw >> 5) & 0x1F) + 'A' - 1);
        char c3 = (char)((raw & 0x1F) + 'A' - 1);
        return $"{c1}{c2}{c3}";
    }

    private static List<DetailedTimingDescriptor> ParseDetailedTimingDescriptors(ReadOnlySpan<byte> baseBlock)
    {
        var list = new List<DetailedTimingDescriptor>();
        // Visits offsets 54, 72, 90 and 108, which are four slots; the last one ends at byte 126,
        // where the extension count sits.
        for (int offset = 54; offset <= 108; offset += 18)
        {
            ReadOnlySpan<byte> dtd = baseBlock.Slice(offset, 18);

            // This is a little-endian clock in 10 kHz units, so bytes 0x02, 0x3A give 14850, which
            // is stored as 148500 kHz; a zero clock marks a display descriptor, which is skipped.
            ushort pixelClock10kHz = (ushort)(dtd[0] | (dtd[1] << 8));
            if (pixelClock10kHz == 0) continue; // skip non-DTD descriptor

            // Active sizing using standard decomposition
            int hActive = dtd[2] + ((dtd[4] & 0xF0) << 4);
            // The low 8 bits come from byte 2 or 5 and the upper 4 bits from the high nibble of
            // byte 4 or 7; for example, dtd[2]=0x80 with dtd[4]=0x70 gives 128 + (0x7 << 8) =
            // 1920.
            int vActive = dtd[5] + ((dtd[7] & 0xF0) << 4);

            list.Add(new DetailedTimingDescriptor
            {
                PixelClockKHz = (uint)(pixelClock10kHz * 10),
                HorizontalActive = hActive,
                VerticalActive = vActive
            });
        }
        return list;
    }

    /// <summary>
    /// Looks for a descriptor whose first three bytes are zero and whose byte 3 is 0xFC. It takes
    /// the 13 text bytes from offset 5 and trims trailing newline, CR, NUL and space padding. It
    /// returns the first non-empty result, or null.
    /// </summary>
    private static string? ExtractMonitorName(ReadOnlySpan<byte> baseBlock)
    {
        for (int offset = 54; offset <= 108; offset += 18)
        {
            ReadOnlySpan<byte> desc = baseBlock.Slice(offset, 18);
            if (desc[0] == 0 && desc[1] == 0 && desc[2] == 0 && desc[3] == 0xFC)
            {
                ReadOnlySpan<byte> nameBytes = desc.Slice(5, 13);
                string name = Encoding.ASCII.GetString(nameBytes.ToArray()).TrimEnd('\n', '\r', '\0', ' ');
                if (name.Length > 0) return name;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns null for any tag other than 0x02; byte 2 (dtdOffset) bounds the data block scan, and
    /// byte 3 carries the capability flags.
    /// </summary>
    private static CeaExtension? ParseExtension(ReadOnlySpan<byte> ext)
    {
        byte tag = ext[0];
        byte revision = ext[1];
        if (tag == 0x02) // CEA-861 (and variants)
        {
            byte dtdOffset = ext[2];
            byte flags = ext[3];

            bool supportsBasicAudio = (flags & 0x80) != 0;   // Bit 7
            bool supportsYCbCr444 = (flags & 0x40) != 0;      // Bit 6
            bool supportsYCbCr422 = (flags & 0x20) != 0;      // Bit 5
            bool hasNativeDtds = (flags & 0x10) != 0;         // Bit 4

            var audioFormats = new List<string>();
            var videoFeatures = new List<string>();

            // Data Block Collection starts at offset 4
            int pos = 4;
            // Walks the data blocks until the DTD offset is reached, so a dtdOffset of 4 or less
            // leaves both lists empty.
            while (pos < dtdOffset && pos < 127)
            {
                byte head = ext[pos];
                // Each header byte packs a 3-bit type in bits 7–5 and a 5-bit payload length in
                // bits 4–0, so 0x43 is type 2 (video) with 3 payload bytes; a length that runs
                // past the block end makes Slice throw.
                int length = head & 0x1F;
                int dataBlockType = head >> 5;
                ReadOnlySpan<byte> payload = ext.Slice(pos + 1, length);

                switch (dataBlockType)
                {
                    case 0x01: // Audio Data Block
                        // Each audio block triplet: 3 bytes per descriptor
                        for (int i = 0; i + 2 < payload.Length; i += 3)
                        {
                            // Only the format code in bits 7–3 of each descriptor's first byte is
                            // kept, and a trailing partial descriptor of fewer than 3 bytes is
                            // dropped.
                            byte audioFormatCode = (byte)((payload[i] & 0xF8) >> 3);
                            audioFormats.Add($"FmtCode={audioFormatCode}");
                        }
                        break;

                    case 0x02: // Video Data Block (SVD list)
                        foreach (var vicByte in payload)
                        {
                            // Bit 7 is masked off, so 0x90 and 0x10 both record VIC 16.
                            int vic = vicByte & 0x7F;
                            videoFeatures.Add($"VIC {vic}");
                        }
                        break;
                }

                // Advances past the header plus the payload, so even a zero-length block moves one
                // byte and the loop always progresses.
                pos += 1 + length;
            }

            // The four flag bits go in bit order (7 to 4), which is the order CeaExtension takes
            // them in: underscan, basic audio, YCbCr 4:4:4, YCbCr 4:2:2.
            return new CeaExtension(
                tag,
                revision,
                dtdOffset,
                supportsBasicAudio,
                supportsYCbCr444,
                supportsYCbCr422,
                hasNativeDtds,
                audioFormats,
                videoFeatures);
        }

        return null;
    }

    /// <summary>
    /// Searches tag 0x02 blocks only, stepping through 18-byte descriptors from the byte 2 offset
    /// while they fit in 128 bytes. It uses the same 0xFC test and trimming as the base block, but
    /// also rejects whitespace-only names.
    /// </summary>
    private static string? ExtractMonitorNameFromExtension(ReadOnlySpan<byte> ext)
    {
        if (ext[0] == 0x02)
        {
            // DTD area start
            byte dtdStart = ext[2];
            if (dtdStart < 128)
            {
                for (int offset = dtdStart; offset + 18 <= 128; offset += 18)
                {
                    ReadOnlySpan<byte> desc = ext.Slice(offset, 18);
                    // Pixel clock zero -> descriptor (could be monitor name)
                    ushort pixClk = (ushort)(desc[0] | (desc[1] << 8));
                    if (pixClk == 0 && desc[0] == 0 && desc[1] == 0 && desc[2] == 0 && desc[3] == 0xFC)
                    {
                        ReadOnlySpan<byte> nameBytes = desc.Slice(5, 13);
                        string name = Encoding.ASCII.GetString(nameBytes.ToArray()).TrimEnd('\n', '\r', '\0', ' ');
                        if (!string.IsNullOrWhiteSpace(name)) return name;
                    }
                }
            }
        }
        return null;
    }

    #endregion
}
