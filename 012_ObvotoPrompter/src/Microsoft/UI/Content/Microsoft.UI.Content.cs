/*
 * Windows Runtime statics interface for an experimental Microsoft.UI content type. Its one call
 * asks whether the feature is supported. The GUID is its interface ID, and the helper attribute
 * links the ABI type that performs the calls.
 */
#pragma warning disable 108
#pragma warning disable 114

namespace Microsoft.UI.Content
{
    [global::WinRT.WindowsRuntimeTypeAttribute(@"Microsoft.UI")]
    [global::Windows.Foundation.Metadata.ContractVersionAttribute(typeof(global::Microsoft.Foundation.WindowsAppSDKContract), 65541)]
    [global::Windows.Foundation.Metadata.ExperimentalAttribute]
    [global::System.Runtime.InteropServices.Guid("B758F401-833E-587D-B0CD-A3934EBA3721")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.Microsoft.UI.Content.IContentExternalOutputLinkStatics))]
    internal interface IContentExternalOutputLinkStatics
    {
        bool IsSupported();
    }
}
