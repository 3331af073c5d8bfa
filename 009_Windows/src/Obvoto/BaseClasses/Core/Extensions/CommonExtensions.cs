using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Windows.Media.MediaProperties;

namespace Obvoto.BaseClasses.Core.Extensions;

/// <summary>
/// Small extensions several parts use.
/// </summary>
public static class CommonExtensions
{
    /// <summary>
    /// The USB product id (the hex after "PID_") in a device instance id such as
    /// USB\VID_0FD9&amp;PID_0078\5&amp;2A..., or <paramref name="defaultValue"/> when there is none.
    /// </summary>
    public static int ParseDeviceIdPid(this string? deviceId, int defaultValue)
    {
        int index = deviceId?.IndexOf("PID_", StringComparison.OrdinalIgnoreCase) ?? -1;
        if (index < 0)
        {
            return defaultValue;
        }

        var hex = deviceId!.AsSpan(index + 4);
        int length = 0;
        while (length < hex.Length && length < 4 && Uri.IsHexDigit(hex[length]))
        {
            length++;
        }

        return length > 0 ? int.Parse(hex[..length], System.Globalization.NumberStyles.HexNumber) : defaultValue;
    }

    /// <summary>The whole content of the stream as base64.</summary>
    public static string ToBase64String(this MemoryStream stream) => Convert.ToBase64String(stream.ToArray());

    /// <summary>The value as unsigned; negative values become 0.</summary>
    public static uint ToUnsignedOrZero(this int value) => value < 0 ? 0u : (uint)value;

    /// <summary>Disposes every item (null items are skipped); the first exception is rethrown after all were tried.</summary>
    public static void Dispose<T>(this IEnumerable<T> items) where T : IDisposable
    {
        ArgumentNullException.ThrowIfNull(items);
        List<Exception>? errors = null;
        foreach (var item in items)
        {
            try
            {
                item?.Dispose();
            }
            catch (Exception e)
            {
                (errors ??= []).Add(e);
            }
        }

        if (errors is { Count: 1 }) throw errors[0];
        if (errors is { Count: > 1 }) throw new AggregateException(errors);
    }

    /// <summary>
    /// Downloads <paramref name="uri"/> into <paramref name="destination"/>, reporting progress 0..1
    /// when the server sends a length.
    /// </summary>
    public static async Task DownloadFileAsync(this HttpClient client, Uri uri, Stream destination, IProgress<double>? progress = null, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(client);
        ArgumentNullException.ThrowIfNull(uri);
        ArgumentNullException.ThrowIfNull(destination);
        using var response = await client.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        var total = response.Content.Headers.ContentLength;
        await using var source = await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
        var buffer = new byte[81920];
        long read = 0;
        int n;
        progress?.Report(0);
        while ((n = await source.ReadAsync(buffer, cancellationToken).ConfigureAwait(false)) > 0)
        {
            await destination.WriteAsync(buffer.AsMemory(0, n), cancellationToken).ConfigureAwait(false);
            read += n;
            if (total is > 0) progress?.Report(Math.Min(1.0, (double)read / total.Value));
        }

        progress?.Report(1.0);
    }

    /// <summary>The subtype of media encoding properties as a <see cref="VideoSubtype"/>.</summary>
    public static VideoSubtype GetSubtype(this IMediaEncodingProperties properties)
    {
        ArgumentNullException.ThrowIfNull(properties);
        return properties.Subtype?.ToUpperInvariant() switch
        {
            "NV12" => VideoSubtype.NV12,
            "YUY2" => VideoSubtype.YUY2,
            "H264" => VideoSubtype.H264,
            "MJPG" => VideoSubtype.MJPG,
            "P010" => VideoSubtype.P010,
            "UYVY" => VideoSubtype.UYVY,
            "I420" or "IYUV" => VideoSubtype.I420,
            "ARGB32" => VideoSubtype.ARGB32,
            "RGB24" => VideoSubtype.RGB24,
            "RGB32" => VideoSubtype.RGB32,
            _ => VideoSubtype.Other,
        };
    }

    /// <summary>
    /// The name of a Media Foundation attribute or codec API property GUID, for logs; the GUID in
    /// registry form when it is not a known one.
    /// </summary>
    public static string MapGuidAttributeToString(this Guid guid)
        => KnownAttributes.TryGetValue(guid, out var name) ? name : guid.ToString("B");

    // Only GUIDs whose names are confirmed (codecapi.h / mfapi.h, as also written in 005
    // RecordingInfoModel); any other GUID is logged in registry form.
    private static readonly Dictionary<Guid, string> KnownAttributes = new()
    {
        [new("1c0608e9-370c-4710-8a58-cb6181c42423")] = "CODECAPI_AVEncCommonRateControlMode",
        [new("fcbf57a3-7ea5-4b0c-9644-69b40c39c391")] = "CODECAPI_AVEncCommonQuality",
        [new("48eba18e-f8c9-4687-bf11-0a74c9f96a8f")] = "MF_MT_MAJOR_TYPE",
        [new("f7e34c9a-42e8-4714-b74b-cb29d72c35e5")] = "MF_MT_SUBTYPE",
        [new("1652c33d-d6b2-4012-b834-72030849a37d")] = "MF_MT_FRAME_SIZE",
        [new("c459a2e8-3d2c-4e44-b132-fee5156c7bb0")] = "MF_MT_FRAME_RATE",
        [new("20332624-fb0d-4d9e-bd0d-cbf6786c102e")] = "MF_MT_AVG_BITRATE",
    };
}
