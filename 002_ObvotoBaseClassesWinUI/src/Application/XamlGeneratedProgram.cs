using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Obvoto.BaseClasses.WinUI;

namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>
/// The start of the XAML application that the XAML compiler would otherwise generate into each program: checks
/// the process, starts the XAML framework and creates the program's application class (the one class of the
/// entry assembly that derives from <see cref="ApplicationBase"/>) on the UI thread.
/// </summary>
public static class XamlGeneratedProgram
{
    [DllImport("Microsoft.ui.xaml.dll")]
    private static extern void XamlCheckProcessRequirements();

    public static void XamlGeneratedMain()
    {
        XamlCheckProcessRequirements();
        WinRT.ComWrappersSupport.InitializeComWrappers();
        var applicationType = FindApplicationType(Assembly.GetEntryAssembly()
            ?? throw new InvalidOperationException("The program has no entry assembly."));
        Application.Start(_ =>
        {
            var context = new DispatcherQueueSynchronizationContext(DispatcherQueue.GetForCurrentThread());
            SynchronizationContext.SetSynchronizationContext(context);
            Activator.CreateInstance(applicationType);
        });
    }

    /// <summary>
    /// The application class of <paramref name="assembly"/>: its one non-abstract class derived from
    /// <see cref="ApplicationBase"/>.
    /// </summary>
    public static Type FindApplicationType(Assembly assembly)
    {
        var candidates = assembly.GetTypes()
            .Where(t => t.IsClass && !t.IsAbstract && typeof(ApplicationBase).IsAssignableFrom(t))
            .ToList();
        return candidates.Count == 1
            ? candidates[0]
            : throw new InvalidOperationException(
                $"{assembly.GetName().Name} must hold exactly one application class derived from {nameof(ApplicationBase)}, found {candidates.Count}.");
    }
}
