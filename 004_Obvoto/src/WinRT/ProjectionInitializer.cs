using System.Runtime.CompilerServices;
using WinRT;

namespace WinRT;

/// <summary>
/// Container class to hold the module initializer that registers this assembly as a projection with CsWinRT.
/// </summary>
internal static class ProjectionInitializer
{
    /// <summary>
    /// Module initializer to register this assembly as a projection with CsWinRT.
    /// </summary>
    [ModuleInitializer]
    public static void InitalizeProjection()
    {
        // Runs once when this module loads, before any of its types are used, so CsWinRT can
        // resolve the projected types in this assembly whenever it wraps a native object.
        ComWrappersSupport.RegisterProjectionAssembly(typeof(ProjectionInitializer).Assembly);
    }
}
