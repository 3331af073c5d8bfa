using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct OPM_GET_INFO_PARAMETERS
{
    public OPM_OMAC omac;
    public OPM_RANDOM_NUMBER rnRandomNumber;
    public Guid guidInformation;
    public uint ulSequenceNumber;
    public uint cbParametersSize;
    public __byte_4056 abParameters;
}
