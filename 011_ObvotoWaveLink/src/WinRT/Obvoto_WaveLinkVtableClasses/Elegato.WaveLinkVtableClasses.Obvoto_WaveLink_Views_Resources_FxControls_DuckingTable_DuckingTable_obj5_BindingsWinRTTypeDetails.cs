/*
 * Lists the COM interfaces the interop layer exposes for a compiled-binding helper used inside a
 * data template. IDataTemplateExtension and IDataTemplateComponent are how the XAML runtime asks
 * the helper to process and recycle bindings for each templated item. IComponentConnector connects
 * the template's elements.
 */
namespace WinRT.Obvoto_WaveLinkVtableClasses
{
    internal sealed class Obvoto_WaveLink_Views_Resources_FxControls_DuckingTable_DuckingTable_obj5_BindingsWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        /// <inheritdoc/>
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces() => [
            new()
            {
                // No UI override or composition interface appears in this table, only the template
                // and connector interfaces.
                IID = global::ABI.Microsoft.UI.Xaml.IDataTemplateExtensionMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.IDataTemplateExtensionMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Xaml.Markup.IDataTemplateComponentMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.Markup.IDataTemplateComponentMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.Markup.IComponentConnectorMethods.AbiToProjectionVftablePtr
            }];
    }
}
