/*
 * Storage access, sharing and creation mode bits.
 */
namespace Windows.Win32.System.Com;

[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum STGM : uint
{
    /// <summary>
    /// STGM_DIRECT, STGM_READ and STGM_FAILIFTHERE all equal 0, so a mode of 0 means all three, and
    /// none of them can be found with a mask.
    /// </summary>
    STGM_DIRECT = 0x0,
    STGM_TRANSACTED = 0x10000,
    STGM_SIMPLE = 0x8000000,
    STGM_READ = 0x0,
    STGM_WRITE = 0x1,
    STGM_READWRITE = 0x2,
    /// <summary>
    /// The sharing modes 0x10 through 0x40 form one field rather than separate bits, since 0x30
    /// overlaps 0x10 and 0x20; compare the masked field as a whole, not single bits.
    /// </summary>
    STGM_SHARE_DENY_NONE = 0x40,
    STGM_SHARE_DENY_READ = 0x30,
    STGM_SHARE_DENY_WRITE = 0x20,
    STGM_SHARE_EXCLUSIVE = 0x10,
    STGM_PRIORITY = 0x40000,
    STGM_DELETEONRELEASE = 0x4000000,
    STGM_NOSCRATCH = 0x100000,
    STGM_CREATE = 0x1000,
    STGM_CONVERT = 0x20000,
    STGM_FAILIFTHERE = 0x0,
    STGM_NOSNAPSHOT = 0x200000,
    STGM_DIRECT_SWMR = 0x400000,
}
