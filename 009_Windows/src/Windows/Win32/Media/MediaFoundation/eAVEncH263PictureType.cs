namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum eAVEncH263PictureType : int
{
    eAVEncH263PictureType_I = 0,
    eAVEncH263PictureType_P = 1,
    eAVEncH263PictureType_B = 2,
}
