/*
 * Declares read-only class-level values: three format GUIDs and one property name string.
 */
namespace Obvoto.MFComponents.MediaCapture
{
    using global::System;
    using global::System.Runtime.InteropServices;

    using global::Windows.Foundation;

    using global::WinRT;

    [WindowsRuntimeType("Obvoto.MFComponents")]
    [Guid("99289541-2B05-5173-8F38-14696596B610")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.Obvoto.MFComponents.MediaCapture.IPassthroughEncoderStatics))]
    internal interface IPassthroughEncoderStatics
    {
        /// <summary>
        /// These are getters only. The values come from whatever implements the interface behind
        /// its Guid.
        /// </summary>
        Guid CustomAV1FormatGuid { get; }
        Guid CustomH264FormatGuid { get; }
        Guid CustomHEVCFormatGuid { get; }
        string PassthroughEncoderTypeProperty { get; }
    }

}
