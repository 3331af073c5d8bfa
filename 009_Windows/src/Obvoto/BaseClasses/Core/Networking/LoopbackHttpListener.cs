/*
 * Starts an HttpListener on a loopback port, retrying on another port after each failure. Callers
 * choose how ports are picked: either the OS hands out a free port on every attempt, or a fixed
 * range is walked upward. Both paths feed the shared TryStart loop through a function that maps
 * the attempt number to a port. When a start fails as network-unreachable, the loop logs one hint,
 * which uses HttpSysIpListenDiagnostics to describe the HTTP.sys IP listen list.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.Logging;
using Windows.Win32.Foundation;

namespace Obvoto.BaseClasses.Core.Networking;

public static class LoopbackHttpListener
{
    public const int DefaultMaxAttempts = 10;
    /// <summary>
    /// Win32 code compared with HttpListenerException.ErrorCode to recognize a network-unreachable
    /// bind failure.
    /// </summary>
    private const int ERROR_NETWORK_UNREACHABLE = 1232;

    /// <summary>
    /// Binding to port 0 lets the OS choose a free loopback port, which is then released. The port
    /// is only known free at that moment, so another process can take it before HttpListener
    /// starts, and the callers retry.
    /// </summary>
    public static uint FindAvailablePort()
    {
        using TcpListener listener = new(IPAddress.Loopback, 0);
        listener.Start();
        uint port = (uint)((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public static bool TryStartOnAvailablePort(
        Func<uint, IEnumerable<string>> prefixesForPort,
        ILogger log,
        string listenerName,
        [NotNullWhen(true)] out HttpListener? listener,
        out uint port,
        int maxAttempts = DefaultMaxAttempts)
        => TryStartOnAvailablePort(FindAvailablePort, prefixesForPort, log, listenerName, out listener, out port, maxAttempts);

    /// <summary>
    /// Allocates a port with <paramref name="findPort"/> for each attempt, then tries to start an <see cref="HttpListener"/>.
    /// </summary>
    internal static bool TryStartOnAvailablePort(
        Func<uint> findPort,
        Func<uint, IEnumerable<string>> prefixesForPort,
        ILogger log,
        string listenerName,
        [NotNullWhen(true)] out HttpListener? listener,
        out uint port,
        int maxAttempts = DefaultMaxAttempts)
    {
        ArgumentNullException.ThrowIfNull(findPort);

        // The attempt number is ignored, and each attempt asks findPort for a fresh port.
        return TryStart(_ => findPort(), maxAttempts, prefixesForPort, log, listenerName, out listener, out port);
    }

    /// <summary>
    /// Reserves the first available port in <paramref name="minPort"/>..<paramref name="maxPort"/> (inclusive).
    /// </summary>
    internal static bool TryStartInPortRange(
        uint minPort,
        uint maxPort,
        Func<uint, IEnumerable<string>> prefixesForPort,
        ILogger log,
        string listenerName,
        [NotNullWhen(true)] out HttpListener? listener,
        out uint port)
    {
        // The range size is computed in long so that 0..uint.MaxValue does not overflow, and it is
        // capped at int.MaxValue. For example, minPort 5000 and maxPort 5002 give 3 attempts. An
        // inverted range still gets one attempt, at minPort.
        int maxAttempts = maxPort >= minPort
            ? (int)Math.Min((long)maxPort - minPort + 1, int.MaxValue)
            : 1;

        // Attempt 1 maps to minPort, attempt 2 to minPort+1, and so on up to maxPort.
        return TryStart(attempt => minPort + (uint)(attempt - 1), maxAttempts, prefixesForPort, log, listenerName, out listener, out port);
    }

    private static bool TryStart(
        Func<int, uint> portForAttempt,
        int maxAttempts,
        Func<uint, IEnumerable<string>> prefixesForPort,
        ILogger log,
        string listenerName,
        [NotNullWhen(true)] out HttpListener? listener,
        out uint port)
    {
        ArgumentNullException.ThrowIfNull(prefixesForPort);
        ArgumentNullException.ThrowIfNull(log);
        ArgumentOutOfRangeException.ThrowIfLessThan(maxAttempts, 1);

        // The hint is logged at most once per call. The flag stays false while failures are not
        // network-unreachable, so a later failure can still log it.
        bool loggedHttpSysIpListenHint = false;
        int attempt = 1;

        while (true)
        {
            port = 0;
            HttpListener? httpListener = null;

            try
            {
                // port is set before the steps that can throw, so the catch logs the port that was
                // tried. If portForAttempt itself throws, port stays 0.
                port = portForAttempt(attempt);
                log.LogDebug("Starting {Listener} on port {Port}", listenerName, port);

                httpListener = new HttpListener();
                foreach (string prefix in prefixesForPort(port))
                {
                    httpListener.Prefixes.Add(prefix);
                }

                httpListener.Start();
                // The started listener is handed to the caller and is not closed here.
                listener = httpListener;
                return true;
            }
            catch (Exception ex)
            {
                // The failed listener is closed before the next attempt creates a new one. It is
                // still null if the failure happened before construction.
                httpListener?.Close();

                if (!loggedHttpSysIpListenHint)
                {
                    loggedHttpSysIpListenHint = TryLogHttpSysIpListenHint(log, ex, listenerName, port);
                }

                // Every exception type is retried until maxAttempts is reached. The last attempt
                // resets the out values to null and 0.
                if (attempt >= maxAttempts)
                {
                    log.LogError(ex, "Failed to start {Listener} after {Attempts} attempts", listenerName, attempt);
                    listener = null;
                    port = 0;
                    return false;
                }

                log.LogDebug(ex, "Port {Port} became unavailable for {Listener}, finding another (attempt {Attempt}/{MaxAttempts})",
                    port, listenerName, attempt, maxAttempts);

                attempt++;
            }
        }
    }

    public static bool IsNetworkUnreachable(Exception ex)
    {
        // Walking the InnerException chain also recognizes a wrapped HttpListenerException.
        for (Exception? current = ex; current != null; current = current.InnerException)
        {
            if (current is HttpListenerException { ErrorCode: ERROR_NETWORK_UNREACHABLE })
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Returns true for any network-unreachable exception, even when the IP listen list cannot be
    /// queried, which is what stops TryStart from logging further hints.
    /// </summary>
    public static bool TryLogHttpSysIpListenHint(ILogger log, Exception ex, string listenerName, uint port)
    {
        if (!IsNetworkUnreachable(ex))
        {
            return false;
        }

        if (HttpSysIpListenDiagnostics.TryGetEntryCount(out int entryCount, out WIN32_ERROR queryError))
        {
            // A positive count is reported as a possible block on loopback prefixes, with netsh
            // commands to allow them.
            if (entryCount > 0)
            {
                log.LogWarning(
                    ex,
                    "HttpListener failed to bind {Listener} on port {Port} with Win32 error {ErrorCode} (network unreachable). HTTP.sys IP listen list contains {IpListenEntryCount} entries, which may block loopback prefixes. Check with 'netsh http show iplisten' and ensure loopback addresses are allowed (for example: 'netsh http add iplisten ipaddress=127.0.0.1' and 'netsh http add iplisten ipaddress=::1'), then reboot Windows.",
                    listenerName,
                    port,
                    ERROR_NETWORK_UNREACHABLE,
                    entryCount);
            }
            else
            {
                log.LogWarning(
                    ex,
                    "HttpListener failed to bind {Listener} on port {Port} with Win32 error {ErrorCode} (network unreachable). HTTP.sys IP listen list appears empty. If this persists, check host networking filters (VPN/security software) and verify loopback binding with HttpListener diagnostics.",
                    listenerName,
                    port,
                    ERROR_NETWORK_UNREACHABLE);
            }
        }
        else
        {
            log.LogWarning(
                ex,
                "HttpListener failed to bind {Listener} on port {Port} with Win32 error {ErrorCode} (network unreachable). Could not query HTTP.sys IP listen list (query error {IpListenQueryError}). Check with 'netsh http show iplisten' and ensure loopback addresses are allowed (for example: 'netsh http add iplisten ipaddress=127.0.0.1' and 'netsh http add iplisten ipaddress=::1'), then reboot Windows.",
                listenerName,
                port,
                ERROR_NETWORK_UNREACHABLE,
                queryError);
        }

        return true;
    }
}
