/*
 * Startup runs three steps in order, passing the command-line arguments to the first two before
 * the XAML application starts.
 */
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.Studio.Configuration;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Obvoto.Studio;

[ExcludeFromCodeCoverage]
public static class Program
{
	/// <summary>
	/// COM and XAML UI on the main thread need a single-threaded apartment.
	/// </summary>
	[STAThread]
	private static void Main(string[] args)
	{
		BackgroundTaskComServer.EnsureBackgroundTaskIsExecutedIfRequested<BackgroundUpdateCheckTask>(args);
		Obvoto.BaseClasses.Core.Common.EnsureHasPackageIdentity("obvoto-studio:", args);
		XamlGeneratedProgram.XamlGeneratedMain();
	}
}
