using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.Media.MediaFoundation;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[Flags()]
public enum MPEG2VIDEOINFO_FLAGS : uint
{
    AMMPEG2_DoPanScan = 0x1,
    AMMPEG2_DVDLine21Field1 = 0x2,
    AMMPEG2_DVDLine21Field2 = 0x4,
    AMMPEG2_SourceIsLetterboxed = 0x8,
    AMMPEG2_FilmCameraMode = 0x10,
    AMMPEG2_LetterboxAnalogOut = 0x20,
    AMMPEG2_DSS_UserData = 0x40,
    AMMPEG2_DVB_UserData = 0x80,
    AMMPEG2_27MhzTimebase = 0x100,
    AMMPEG2_WidescreenAnalogOut = 0x200,
}
