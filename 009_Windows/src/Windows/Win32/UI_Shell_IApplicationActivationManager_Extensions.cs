namespace Windows.Win32;

/// <summary>Overloads of IApplicationActivationManager that take strings.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static partial class UI_Shell_IApplicationActivationManager_Extensions
{
    /// <summary>Starts the packaged app appUserModelId with the given command-line arguments.</summary>
    public static unsafe void ActivateApplication(this global::Windows.Win32.UI.Shell.IApplicationActivationManager @this, string appUserModelId, string? arguments, global::Windows.Win32.UI.Shell.ACTIVATEOPTIONS options, out uint processId)
    {
        fixed (char* argumentsLocal = arguments)
        {
            fixed (char* appUserModelIdLocal = appUserModelId)
            {
                @this.ActivateApplication(appUserModelIdLocal, argumentsLocal, options, out processId);
            }
        }
    }
}
