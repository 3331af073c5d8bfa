#pragma warning disable

namespace WinRT
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Runtime.InteropServices;
    internal static partial class ProjectionInitializer
    {
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        public static void InitalizeProjection()
        {
            global::WinRT.ComWrappersSupport.RegisterProjectionAssembly(typeof(global::WinRT.ProjectionInitializer).Assembly);
        }
    }
}
