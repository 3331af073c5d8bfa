using System;

namespace Windows.Win32;

/// <summary>Media Foundation constants (mfapi.h).</summary>
public static partial class PInvoke
{
    /// <summary>The H.264 video subtype ('H264').</summary>
    public static readonly Guid MFVideoFormat_H264 = new Guid(0x34363248, 0x0000, 0x0010, 0x80, 0x00, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71);

    /// <summary>The HEVC video subtype ('HEVC').</summary>
    public static readonly Guid MFVideoFormat_HEVC = new Guid(0x43564548, 0x0000, 0x0010, 0x80, 0x00, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71);

    /// <summary>The AV1 video subtype ('AV01').</summary>
    public static readonly Guid MFVideoFormat_AV1 = new Guid(0x31305641, 0x0000, 0x0010, 0x80, 0x00, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71);
}
