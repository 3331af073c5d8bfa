namespace Windows.Win32.UI.Shell;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public enum SIATTRIBFLAGS
{
    SIATTRIBFLAGS_AND = 1,
    SIATTRIBFLAGS_OR = 2,
    SIATTRIBFLAGS_APPCOMPAT = 3,
    SIATTRIBFLAGS_MASK = 3,
    SIATTRIBFLAGS_ALLITEMS = 16384,
}
