/*
 * Gives the WinRT interop layer the COM interface table for a page base class: override interfaces
 * from UIElement through Control and Page, plus the composition animation and visual interfaces.
 * Each is given as an interface ID with its forwarding vtable. Unlike the view page table, it has
 * no IComponentConnector entry.
 */
namespace WinRT.Obvoto_WaveLinkVtableClasses
{
    internal sealed class Obvoto_WaveLink_Views_Onboarding_Pages_WizardPageBaseWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        /// <inheritdoc/>
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces() => [
            new()
            {
                // Entries follow the base chain from UIElement down to Page. IPageOverrides, last
                // in the table, is what lets native navigation invoke the page's navigation
                // overrides in managed code.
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
                IID = global::ABI.Microsoft.UI.Xaml.Controls.IPageOverridesMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.Controls.IPageOverridesMethods.AbiToProjectionVftablePtr
            }];
    }
}
