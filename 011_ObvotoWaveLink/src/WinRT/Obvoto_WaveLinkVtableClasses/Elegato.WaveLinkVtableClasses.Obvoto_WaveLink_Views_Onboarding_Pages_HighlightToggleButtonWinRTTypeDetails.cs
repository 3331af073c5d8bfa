/*
 * Describes to the WinRT interop layer the COM interfaces a toggle button subclass exposes. It has
 * override interfaces for each level of its base chain (UIElement, FrameworkElement, Control,
 * ContentControl and ToggleButton) plus the composition animation and visual interfaces. The
 * override vtables are how native XAML calls virtual members such as the toggle hook back into
 * managed code. No IComponentConnector entry is listed.
 */
namespace WinRT.Obvoto_WaveLinkVtableClasses
{
    /// <summary>
    /// Implements IWinRTExposedTypeDetails so that a WinRTExposedType attribute can name it. The
    /// interop layer then reads GetExposedInterfaces when building the native view of an instance.
    /// </summary>
    internal sealed class Obvoto_WaveLink_Views_Onboarding_Pages_HighlightToggleButtonWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        /// <inheritdoc/>
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces() => [
            new()
            {
                // The IToggleButtonOverrides entry at the end is what routes the toggle override
                // to the subclass. Without it, native code cannot find that interface on the
                // object.
                IID = global::ABI.Microsoft.UI.Xaml.IUIElementOverridesMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.IUIElementOverridesMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Composition.IAnimationObjectMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Composition.IAnimationObjectMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Composition.IVisualElementMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Composition.IVisualElementMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Composition.IVisualElement2Methods.IID,
                Vtable = global::ABI.Microsoft.UI.Composition.IVisualElement2Methods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Xaml.IFrameworkElementOverridesMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.IFrameworkElementOverridesMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Xaml.Controls.IControlOverridesMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.Controls.IControlOverridesMethods.AbiToProjectionVftablePtr
            },                        
            new()
            {
                IID = global::ABI.Microsoft.UI.Xaml.Controls.IContentControlOverridesMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.Controls.IContentControlOverridesMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Xaml.Controls.Primitives.IToggleButtonOverridesMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.Controls.Primitives.IToggleButtonOverridesMethods.AbiToProjectionVftablePtr
            }];
    }
}
