/*
 * Supplies the table of COM interfaces the WinRT interop layer exposes for a XAML element when it
 * crosses into native code. Native XAML calls through the overrides interfaces to dispatch virtual
 * members such as layout and template hooks back to managed code. The composition interfaces let
 * the element act as an animation target and visual. IComponentConnector is what XAML-generated
 * code uses to connect named elements and events.
 */
using Microsoft.UI.Xaml.Markup;
using System.Runtime.InteropServices;

namespace WinRT.Obvoto_WaveLinkVtableClasses
{
    internal sealed class Obvoto_WaveLink_Views_MixingTable_MixingTableMixElementWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        /// <summary>
        /// Each call builds a new array, with the override entries grouped along the inheritance
        /// chain from UIElement through FrameworkElement to Control.
        /// </summary>
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces() => [
            new()
            {
                // Each entry pairs an interface ID with the pointer to the vtable whose slots
                // forward native calls to the managed object. An interface left out of the table
                // is not found when native code queries the object for it.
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
                IID = global::ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.AbiToProjectionVftablePtr
            },];
    }
}
