#region Imports

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Win32.Foundation;
using Windows.Win32.Media.DxMediaObjects;

#endregion

namespace Windows.Win32;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Media_MediaFoundation_IWMCodecStrings_Extensions
{
    [OverloadResolutionPriority(1)]
    public static unsafe void GetName(this Media.MediaFoundation.IWMCodecStrings @this, ref DMO_MEDIA_TYPE pmt, [Optional] scoped Span<char> szName, ref uint pcchLength)
    {
        fixed (char* szName_local = szName)
        {
            @this.GetName(ref pmt, (uint)szName.Length, szName_local, ref pcchLength);
        }
    }

    [OverloadResolutionPriority(1)]
    public static unsafe void GetDescription(this Media.MediaFoundation.IWMCodecStrings @this, ref DMO_MEDIA_TYPE pmt, [Optional] scoped Span<char> szDescription, ref uint pcchLength)
    {
        fixed (char* szDescription_local = szDescription)
        {
            @this.GetDescription(ref pmt, (uint)szDescription.Length, szDescription_local, ref pcchLength);
        }
    }
}
