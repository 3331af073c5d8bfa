// The other half of the ABI interface ILogger, in CsWinRT's generated shape: the vtable that native code calls on a
// managed ILogger (Log is its only member, slot 6).
namespace ABI.Obvoto.MFComponents.Logging
{
    internal partial interface ILogger
    {
        static unsafe ILogger()
        {
            AbiToProjectionVftablePtr = global::WinRT.ComWrappersSupport.AllocateVtableMemory(typeof(ILogger), sizeof(global::WinRT.IInspectable.Vftbl) + sizeof(nint) * 1);
            *(global::WinRT.IInspectable.Vftbl*)AbiToProjectionVftablePtr = global::WinRT.IInspectable.Vftbl.AbiToProjectionVftable;
            ((delegate* unmanaged[Stdcall]<nint, global::Obvoto.MFComponents.Logging.LogLevel, nint, nint, int>*)AbiToProjectionVftablePtr)[6] = &Do_Abi_Log_0;
        }
    }
}
