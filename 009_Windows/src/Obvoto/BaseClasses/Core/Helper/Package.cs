using System.Diagnostics;
using Windows.Win32;
using Windows.Win32.Foundation;

namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>The application's package identity (MSIX).</summary>
public static class Package
{
    /// <summary>Whether the process runs with a package identity.</summary>
    public static unsafe bool HasPackageIdentity()
    {
        uint length = 0;
        return PInvoke.GetCurrentPackageFullName(&length, default) != WIN32_ERROR.APPMODEL_ERROR_NO_PACKAGE;
    }

    /// <summary>
    /// The application needs its package identity (for notifications, background tasks and
    /// protocol activation). Started without one, for example by running the executable directly,
    /// it starts its packaged self through <paramref name="uriProtocol"/>, handing on the
    /// arguments, and this process exits.
    /// </summary>
    /// <param name="uriProtocol">The protocol the package registers, with its colon (for example "obvoto-studio:").</param>
    /// <param name="args">The command-line arguments to hand on.</param>
    public static void EnsureHasPackageIdentity(string uriProtocol, string[] args)
    {
        if (HasPackageIdentity())
        {
            return;
        }

        var uri = uriProtocol + Uri.EscapeDataString(string.Join(' ', args));
        Process.Start(new ProcessStartInfo(uri) { UseShellExecute = true });
        System.Environment.Exit(0);
    }
}
