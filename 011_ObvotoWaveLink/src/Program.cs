/*
 * Entry point: passes the command-line arguments to the background-task and package-identity
 * helpers, in that order, then hands control to the XAML-generated main.
 */
namespace Obvoto.WaveLink;

#region

using System;
using System.Diagnostics.CodeAnalysis;
using BaseClasses.Core.Helper;
using Configuration;

#endregion

[ExcludeFromCodeCoverage]
public static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        BackgroundTaskComServer.EnsureBackgroundTaskIsExecutedIfRequested<BackgroundUpdateCheckTask>(args);
        Package.EnsureHasPackageIdentity("wavelink:", args);
        XamlGeneratedProgram.XamlGeneratedMain();
    }
}
