using Obvoto.BaseClasses.Core.Helper;
using Obvoto.WaveCast.Services;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Obvoto.WaveCast;

[ExcludeFromCodeCoverage]
public static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        // A launch made only to run the background update check runs it and exits before the
        // package identity check and the UI start.
        BackgroundTaskComServer.EnsureBackgroundTaskIsExecutedIfRequested<BackgroundUpdateCheckTask>(args);
        Obvoto.BaseClasses.Core.Common.EnsureHasPackageIdentity(Project.UriProtocol, args);
        XamlGeneratedProgram.XamlGeneratedMain();
    }
}
