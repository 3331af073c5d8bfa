/*
 * Counts the entries in the HTTP.sys IP listen list through the HTTP Server API. TryGetEntryCount
 * initializes the API in configuration mode and first asks for the list with no buffer to learn
 * its size. It then queries again into a pinned buffer of that size and reads the leading count.
 * The API is terminated in a finally block.
 */
using System.Buffers.Binary;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Networking.HttpServer;

namespace Obvoto.BaseClasses.Core.Networking;

/// <summary>
/// Queries HTTP.sys diagnostic configuration (for example <see cref="HTTP_SERVICE_CONFIG_ID.HttpServiceConfigIPListenList"/>
/// used by 'netsh http show iplisten').
/// </summary>
internal static class HttpSysIpListenDiagnostics
{
    private static readonly HTTPAPI_VERSION HttpApiVersion2 = new()
    {
        HttpApiMajorVersion = 2,
        HttpApiMinorVersion = 0
    };

    public static unsafe bool TryGetEntryCount(out int entryCount, out WIN32_ERROR error)
    {
        entryCount = 0;
        error = WIN32_ERROR.NO_ERROR;

        // Initialization must succeed before any query. On failure the method returns before the
        // try block, so HttpTerminate is not called.
        WIN32_ERROR initErr = (WIN32_ERROR)PInvoke.HttpInitialize(HttpApiVersion2, HTTP_INITIALIZE.HTTP_INITIALIZE_CONFIG, null);
        if (initErr != WIN32_ERROR.NO_ERROR)
        {
            error = initErr;
            return false;
        }

        bool ok = false;
        try
        {
            WIN32_ERROR err = (WIN32_ERROR)PInvoke.HttpQueryServiceConfiguration(
                HTTP_SERVICE_CONFIG_ID.HttpServiceConfigIPListenList,
                ReadOnlySpan<byte>.Empty,
                null,
                0,
                out uint returnLength);

            // Success with no buffer leaves entryCount at 0 and still reports true.
            if (err == WIN32_ERROR.NO_ERROR)
            {
                ok = true;
            }
            else if (err == WIN32_ERROR.ERROR_INSUFFICIENT_BUFFER)
            {
                byte[] buffer = new byte[(int)returnLength];
                fixed (byte* pBuffer = buffer)
                {
                    err = (WIN32_ERROR)PInvoke.HttpQueryServiceConfiguration(
                        HTTP_SERVICE_CONFIG_ID.HttpServiceConfigIPListenList,
                        ReadOnlySpan<byte>.Empty,
                        pBuffer,
                        (uint)buffer.Length,
                        out _);
                }

                if (err != WIN32_ERROR.NO_ERROR)
                {
                    error = err;
                }
                else if (buffer.Length < 4)
                {
                    error = WIN32_ERROR.ERROR_INVALID_DATA;
                }
                else
                {
                    // The count is read from the first four bytes as a little-endian unsigned
                    // value.
                    entryCount = (int)BinaryPrimitives.ReadUInt32LittleEndian(buffer.AsSpan(0, 4));
                    ok = true;
                }
            }
            else
            {
                error = err;
            }
        }
        finally
        {
            WIN32_ERROR termErr = (WIN32_ERROR)PInvoke.HttpTerminate(HTTP_INITIALIZE.HTTP_INITIALIZE_CONFIG, null);
            // A termination failure replaces the result only when nothing failed earlier, so the
            // first error is the one reported.
            if (termErr != WIN32_ERROR.NO_ERROR && error == WIN32_ERROR.NO_ERROR)
            {
                error = termErr;
                ok = false;
            }
        }

        return ok;
    }
}
