/*
 * Extension methods for Direct3D 9 and DXGI COM interfaces that let callers pass GUIDs, descriptor
 * structs, rectangles and boxes by reference, byte buffers as spans, handles as SafeHandle objects
 * and requested interfaces as a type parameter, instead of raw pointers. Each wrapper pins its
 * managed arguments with fixed, takes their addresses and forwards them to the pointer-taking
 * method of the same name on the interface. The pin lasts only until that call returns.
 * Handle-taking wrappers keep the SafeHandle's reference count raised for the length of the native
 * call. The static classes hold no state, so any ordering rules come from the interfaces
 * themselves.
 */
namespace Windows.Win32
{
    /// <summary>
    /// Wraps IDirect3DTexture9 calls that take GUID, descriptor and rectangle pointers, so callers
    /// can pass references instead; each method forwards to the texture's own pointer overload.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Direct3D9_IDirect3DTexture9_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9.SetPrivateData" />
        public static void SetPrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9 @this, in global::System.Guid refguid, void* pData, uint SizeOfData, uint Flags)
        {
            // The Guid reference is pinned so that its address cannot move while the texture reads
            // it. pData and SizeOfData are forwarded untouched, so the caller must keep them
            // consistent: a 16-byte buffer goes with SizeOfData 16.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.SetPrivateData(_refguid_localPointer, pData, SizeOfData, Flags);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9.GetPrivateData" />
        public static void GetPrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9 @this, in global::System.Guid refguid, void* pData, ref uint pSizeOfData)
        {
            // Only the Guid is pinned. pSizeOfData travels by ref, so whatever size the texture
            // writes back is visible to the caller after the call, with no copy step in between.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.GetPrivateData(_refguid_localPointer, pData, ref pSizeOfData);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9.FreePrivateData" />
        public static void FreePrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9 @this, in global::System.Guid refguid)
        {
            // The key is pinned just for this call; nothing is cached, so a later call with the
            // same Guid pins it again.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.FreePrivateData(_refguid_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9.GetLevelDesc" />
        public static void GetLevelDesc(this Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9 @this, uint Level, ref Windows.Win32.Graphics.Direct3D9.D3DSURFACE_DESC pDesc)
        {
            // pDesc is pinned so the texture can write the level's description straight into the
            // caller's struct; Level is passed through unchecked, and range checking is left to
            // the interface.
            fixed (Windows.Win32.Graphics.Direct3D9.D3DSURFACE_DESC* _pDesc_localPointer = &pDesc)
            {
                @this.GetLevelDesc(Level, _pDesc_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9.LockRect" />
        public static void LockRect(this Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9 @this, uint Level, ref Windows.Win32.Graphics.Direct3D9.D3DLOCKED_RECT pLockedRect, in Windows.Win32.Foundation.RECT pRect, uint Flags)
        {
            // Both structs are pinned for the same scope: pRect is read by the texture,
            // pLockedRect is written by it. Because pRect is an in reference, this overload
            // normally hands over a non-null rectangle; passing a null pointer needs the
            // interface's pointer overload.
            fixed (Windows.Win32.Foundation.RECT* _pRect_localPointer = &pRect)
            fixed (Windows.Win32.Graphics.Direct3D9.D3DLOCKED_RECT* _pLockedRect_localPointer = &pLockedRect)
            {
                // The argument order differs from the order of the fixed statements: the
                // locked-rect pointer comes before the rectangle, matching the interface's own
                // parameter order rather than the pinning order.
                @this.LockRect(Level, _pLockedRect_localPointer, _pRect_localPointer, Flags);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9.AddDirtyRect" />
        public static void AddDirtyRect(this Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9 @this, in Windows.Win32.Foundation.RECT pDirtyRect)
        {
            // The dirty rectangle is only read, so it is taken by in and pinned in place rather
            // than copied to a temporary.
            fixed (Windows.Win32.Foundation.RECT* _pDirtyRect_localPointer = &pDirtyRect)
            {
                @this.AddDirtyRect(_pDirtyRect_localPointer);
            }
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Wraps IDirect3DVertexBuffer9 calls so that GUIDs, the lock output pointer and the buffer
    /// description can be passed by reference.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Direct3D9_IDirect3DVertexBuffer9_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9.SetPrivateData" />
        public static void SetPrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9 @this, in global::System.Guid refguid, void* pData, uint SizeOfData, uint Flags)
        {
            // Same pattern as the texture wrapper: the Guid is pinned and the caller's raw data
            // pointer and length go through as given.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.SetPrivateData(_refguid_localPointer, pData, SizeOfData, Flags);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9.GetPrivateData" />
        public static void GetPrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9 @this, in global::System.Guid refguid, void* pData, ref uint pSizeOfData)
        {
            // pSizeOfData is both input and output here, carried by ref; the wrapper adds no check
            // that it matches the memory behind pData.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.GetPrivateData(_refguid_localPointer, pData, ref pSizeOfData);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9.FreePrivateData" />
        public static void FreePrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9 @this, in global::System.Guid refguid)
        {
            // Pins the Guid for the length of a single forwarded call and returns nothing.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.FreePrivateData(_refguid_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9.Lock" />
        public static void Lock(this Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9 @this, uint OffsetToLock, uint SizeToLock, ref void* ppbData, uint Flags)
        {
            // The caller's void* variable itself is pinned, giving a void** that the buffer fills
            // with the locked address; after the call ppbData holds that address, which points
            // into native memory rather than into a pinned managed object.
            fixed (void** _ppbData_localPointer = &ppbData)
            {
                // OffsetToLock and SizeToLock are forwarded as given; the wrapper does no
                // arithmetic on them, so any limit on offset plus size is enforced only by the
                // interface.
                @this.Lock(OffsetToLock, SizeToLock, _ppbData_localPointer, Flags);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9.GetDesc" />
        public static void GetDesc(this Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9 @this, ref Windows.Win32.Graphics.Direct3D9.D3DVERTEXBUFFER_DESC pDesc)
        {
            // The description struct is pinned so that the buffer writes into the caller's
            // variable directly.
            fixed (Windows.Win32.Graphics.Direct3D9.D3DVERTEXBUFFER_DESC* _pDesc_localPointer = &pDesc)
            {
                @this.GetDesc(_pDesc_localPointer);
            }
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Wraps IDirect3DVertexDeclaration9.GetDeclaration so that the element array and its count can
    /// be passed by reference.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Direct3D9_IDirect3DVertexDeclaration9_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVertexDeclaration9.GetDeclaration" />
        public static void GetDeclaration(this Windows.Win32.Graphics.Direct3D9.IDirect3DVertexDeclaration9 @this, ref Windows.Win32.Graphics.Direct3D9.D3DVERTEXELEMENT9 pElement, ref uint pNumElements)
        {
            // Only a reference to one element is pinned, and its address is what reaches the
            // interface; any further elements the call writes follow it in memory, so pElement
            // should be the first slot of storage sized for pNumElements entries.
            fixed (Windows.Win32.Graphics.Direct3D9.D3DVERTEXELEMENT9* _pElement_localPointer = &pElement)
            {
                // pNumElements is passed by ref rather than pinned here, because the interface
                // overload itself takes a ref uint.
                @this.GetDeclaration(_pElement_localPointer, ref pNumElements);
            }
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Wraps IDirect3DVolume9 calls taking GUIDs, a container output pointer, a description and a
    /// locked box, so that each can be passed by reference.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Direct3D9_IDirect3DVolume9_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9.SetPrivateData" />
        public static void SetPrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9 @this, in global::System.Guid refguid, void* pData, uint SizeOfData, uint Flags)
        {
            // Pins the Guid key; the raw pData pointer and SizeOfData are forwarded exactly as
            // supplied.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.SetPrivateData(_refguid_localPointer, pData, SizeOfData, Flags);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9.GetPrivateData" />
        public static void GetPrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9 @this, in global::System.Guid refguid, void* pData, ref uint pSizeOfData)
        {
            // The returned size comes back through the ref parameter without any copy or check.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.GetPrivateData(_refguid_localPointer, pData, ref pSizeOfData);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9.FreePrivateData" />
        public static void FreePrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9 @this, in global::System.Guid refguid)
        {
            // Single pinned Guid, forwarded once; there is no result to return.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.FreePrivateData(_refguid_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9.GetContainer" />
        public static void GetContainer(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9 @this, in global::System.Guid riid, ref void* ppContainer)
        {
            // Two pins share one scope: the caller's void* variable becomes a void** that receives
            // the container pointer, and riid is pinned for reading. Unlike GetParent in the DXGI
            // wrappers, no managed conversion happens; the caller receives a raw pointer.
            fixed (void** _ppContainer_localPointer = &ppContainer)
            fixed (global::System.Guid* _riid_localPointer = &riid)
            {
                // The arguments go as riid first and then the output slot, which is the reverse of
                // the order in which the fixed statements pin them.
                @this.GetContainer(_riid_localPointer, _ppContainer_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9.GetDesc" />
        public static void GetDesc(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9 @this, ref Windows.Win32.Graphics.Direct3D9.D3DVOLUME_DESC pDesc)
        {
            // The volume's description is written into the caller's pinned struct.
            fixed (Windows.Win32.Graphics.Direct3D9.D3DVOLUME_DESC* _pDesc_localPointer = &pDesc)
            {
                @this.GetDesc(_pDesc_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9.LockBox" />
        public static void LockBox(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolume9 @this, ref Windows.Win32.Graphics.Direct3D9.D3DLOCKED_BOX pLockedVolume, in Windows.Win32.Graphics.Direct3D9.D3DBOX pBox, uint Flags)
        {
            // pBox is read and pLockedVolume is written; both stay pinned until the lock call
            // returns, and the data that the locked box describes is not pinned by this wrapper.
            fixed (Windows.Win32.Graphics.Direct3D9.D3DBOX* _pBox_localPointer = &pBox)
            fixed (Windows.Win32.Graphics.Direct3D9.D3DLOCKED_BOX* _pLockedVolume_localPointer = &pLockedVolume)
            {
                // Flags is passed as a plain uint, so combining flag values is left to the caller.
                @this.LockBox(_pLockedVolume_localPointer, _pBox_localPointer, Flags);
            }
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Wraps IDirect3DVolumeTexture9 calls so that per-level descriptions, locked boxes, dirty
    /// boxes and private-data keys can be passed by reference.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Direct3D9_IDirect3DVolumeTexture9_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9.SetPrivateData" />
        public static void SetPrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9 @this, in global::System.Guid refguid, void* pData, uint SizeOfData, uint Flags)
        {
            // Pins the Guid; the other three arguments are forwarded untouched.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.SetPrivateData(_refguid_localPointer, pData, SizeOfData, Flags);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9.GetPrivateData" />
        public static void GetPrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9 @this, in global::System.Guid refguid, void* pData, ref uint pSizeOfData)
        {
            // The size parameter is in/out through ref; the wrapper reads and writes nothing
            // itself.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.GetPrivateData(_refguid_localPointer, pData, ref pSizeOfData);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9.FreePrivateData" />
        public static void FreePrivateData(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9 @this, in global::System.Guid refguid)
        {
            // Pins the Guid for one call to the volume texture.
            fixed (global::System.Guid* _refguid_localPointer = &refguid)
            {
                @this.FreePrivateData(_refguid_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9.GetLevelDesc" />
        public static void GetLevelDesc(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9 @this, uint Level, ref Windows.Win32.Graphics.Direct3D9.D3DVOLUME_DESC pDesc)
        {
            // Level picks the mip level; the volume description for it is written into the pinned
            // struct.
            fixed (Windows.Win32.Graphics.Direct3D9.D3DVOLUME_DESC* _pDesc_localPointer = &pDesc)
            {
                @this.GetLevelDesc(Level, _pDesc_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9.LockBox" />
        public static void LockBox(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9 @this, uint Level, ref Windows.Win32.Graphics.Direct3D9.D3DLOCKED_BOX pLockedVolume, in Windows.Win32.Graphics.Direct3D9.D3DBOX pBox, uint Flags)
        {
            // Same as the single-volume LockBox, with the extra Level argument going first in the
            // forwarded call.
            fixed (Windows.Win32.Graphics.Direct3D9.D3DBOX* _pBox_localPointer = &pBox)
            fixed (Windows.Win32.Graphics.Direct3D9.D3DLOCKED_BOX* _pLockedVolume_localPointer = &pLockedVolume)
            {
                @this.LockBox(Level, _pLockedVolume_localPointer, _pBox_localPointer, Flags);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9.AddDirtyBox" />
        public static void AddDirtyBox(this Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9 @this, in Windows.Win32.Graphics.Direct3D9.D3DBOX pDirtyBox)
        {
            // The dirty box is only read, so it is taken by in and pinned, not copied.
            fixed (Windows.Win32.Graphics.Direct3D9.D3DBOX* _pDirtyBox_localPointer = &pDirtyBox)
            {
                @this.AddDirtyBox(_pDirtyBox_localPointer);
            }
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Wraps IDXGIAdapter1 calls: private data moves through spans, interfaces are requested by
    /// type parameter, and GUIDs are passed by reference.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Dxgi_IDXGIAdapter1_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter1.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void SetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter1 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
        {
            // An empty pData span pins to a null pointer, so the adapter receives a null data
            // pointer with size 0. A 24-byte span gives SizeOfData 24; the cast to uint is
            // lossless because a span's length is never negative.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                // The size argument is placed before the data pointer, matching the interface's
                // order even though the span carries both.
                @this.SetPrivateData(_Name_localPointer, (uint)pData.Length, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter1.SetPrivateDataInterface" />
        public static void SetPrivateDataInterface(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter1 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
        {
            // Only the Guid is pinned. pUnknown is an object that may be null (it is marked
            // Optional), and it is handed on as is, leaving marshalling to the interface method.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            {
                @this.SetPrivateDataInterface(_Name_localPointer, pUnknown);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter1.GetPrivateData" />
        public static void GetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter1 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
        {
            // pDataSize and pData are independent: the wrapper does not set pDataSize from
            // pData.Length or check it against the length, so the caller must keep pDataSize no
            // larger than the span. An empty span pins to a null pointer.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                // After the call, pDataSize holds whatever the adapter wrote back, which can
                // differ from the length of the span.
                @this.GetPrivateData(_Name_localPointer, ref pDataSize, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter1.GetParent{T}" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)]T>(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter1 @this, out T ppParent)
            where T : class
        {
            // The interface ID is derived from T, so callers write GetParent<SomeInterface>(out x)
            // rather than passing a Guid; the local Guid sits on the stack and needs no fixed
            // before its address is taken.
            global::System.Guid __uuidof_T = ComOrWinRTObjectMarshaller.GetIID<T>();
            // The native result is received as a plain object first, so that it can be converted
            // before it is cast to T.
            object __ppParent_native = default;
            @this.GetParent(&__uuidof_T, out __ppParent_native);
            // ConvertToManaged turns the returned object into its managed form, and the cast to T
            // then throws InvalidCastException if that object is not a T.
            ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__ppParent_native);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter1.CheckInterfaceSupport" />
        public static void CheckInterfaceSupport(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter1 @this, in global::System.Guid InterfaceName, out long pUMDVersion)
        {
            // Pins the interface GUID; pUMDVersion is an out long that the interface writes
            // directly.
            fixed (global::System.Guid* _InterfaceName_localPointer = &InterfaceName)
            {
                @this.CheckInterfaceSupport(_InterfaceName_localPointer, out pUMDVersion);
            }
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Same set of wrappers as for IDXGIAdapter1, bound to IDXGIAdapter2.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Dxgi_IDXGIAdapter2_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter2.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void SetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter2 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
        {
            // The span's length becomes SizeOfData; for an empty span the pinned pointer is null
            // and the size is 0.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                // Size first, then data pointer, as the interface expects.
                @this.SetPrivateData(_Name_localPointer, (uint)pData.Length, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter2.SetPrivateDataInterface" />
        public static void SetPrivateDataInterface(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter2 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
        {
            // pUnknown may be null and goes through without conversion.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            {
                @this.SetPrivateDataInterface(_Name_localPointer, pUnknown);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter2.GetPrivateData" />
        public static void GetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter2 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
        {
            // The caller has to keep pDataSize within pData's length, since no check is made here.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                @this.GetPrivateData(_Name_localPointer, ref pDataSize, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter2.GetParent{T}" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)]T>(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter2 @this, out T ppParent)
            where T : class
        {
            // The IID comes from T, so a mismatched T changes which interface is asked for, not
            // just the cast.
            global::System.Guid __uuidof_T = ComOrWinRTObjectMarshaller.GetIID<T>();
            // The object slot starts as null and is filled by the out argument.
            object __ppParent_native = default;
            @this.GetParent(&__uuidof_T, out __ppParent_native);
            // The cast fails with InvalidCastException when the converted parent is not a T.
            ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__ppParent_native);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter2.CheckInterfaceSupport" />
        public static void CheckInterfaceSupport(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter2 @this, in global::System.Guid InterfaceName, out long pUMDVersion)
        {
            // Only the GUID needs pinning; the version comes back through the out parameter.
            fixed (global::System.Guid* _InterfaceName_localPointer = &InterfaceName)
            {
                @this.CheckInterfaceSupport(_InterfaceName_localPointer, out pUMDVersion);
            }
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Same wrappers again, bound to the base IDXGIAdapter interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Dxgi_IDXGIAdapter_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void SetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
        {
            // Length is taken from the span, so the caller cannot pass a size that disagrees with
            // the buffer.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                @this.SetPrivateData(_Name_localPointer, (uint)pData.Length, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter.SetPrivateDataInterface" />
        public static void SetPrivateDataInterface(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
        {
            // The Guid is pinned; the object argument is forwarded unchanged.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            {
                @this.SetPrivateDataInterface(_Name_localPointer, pUnknown);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter.GetPrivateData" />
        public static void GetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
        {
            // The span supplies only the pointer; the size comes from pDataSize.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                @this.GetPrivateData(_Name_localPointer, ref pDataSize, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter.GetParent{T}" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)]T>(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter @this, out T ppParent)
            where T : class
        {
            // Works like the adapter versions above: the IID is derived from T, the object is
            // fetched, then converted and cast.
            global::System.Guid __uuidof_T = ComOrWinRTObjectMarshaller.GetIID<T>();
            object __ppParent_native = default;
            // Passing &__uuidof_T is allowed without fixed because it is a local variable, which
            // the garbage collector does not move.
            @this.GetParent(&__uuidof_T, out __ppParent_native);
            // The conversion happens before the cast, so T must match what ConvertToManaged
            // returns.
            ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__ppParent_native);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIAdapter.CheckInterfaceSupport" />
        public static void CheckInterfaceSupport(this Windows.Win32.Graphics.Dxgi.IDXGIAdapter @this, in global::System.Guid InterfaceName, out long pUMDVersion)
        {
            // GUID pinned, out long forwarded.
            fixed (global::System.Guid* _InterfaceName_localPointer = &InterfaceName)
            {
                @this.CheckInterfaceSupport(_InterfaceName_localPointer, out pUMDVersion);
            }
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Wraps IDXGIDeviceSubObject, which adds GetDevice to the private-data and parent calls; both
    /// lookups use the same derive-IID, fetch, convert and cast steps.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Dxgi_IDXGIDeviceSubObject_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void SetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
        {
            // A span length of 0 gives a null data pointer and size 0.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                // SizeOfData comes from pData.Length, cast to uint.
                @this.SetPrivateData(_Name_localPointer, (uint)pData.Length, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject.SetPrivateDataInterface" />
        public static void SetPrivateDataInterface(this Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
        {
            // pUnknown may be null because it is marked Optional.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            {
                @this.SetPrivateDataInterface(_Name_localPointer, pUnknown);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject.GetPrivateData" />
        public static void GetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
        {
            // pDataSize is not tied to pData.Length; keeping them consistent is the caller's job.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                @this.GetPrivateData(_Name_localPointer, ref pDataSize, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject.GetParent{T}" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)]T>(this Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject @this, out T ppParent)
            where T : class
        {
            // T picks the parent interface requested; the Guid local is taken by address without
            // pinning.
            global::System.Guid __uuidof_T = ComOrWinRTObjectMarshaller.GetIID<T>();
            object __ppParent_native = default;
            @this.GetParent(&__uuidof_T, out __ppParent_native);
            // InvalidCastException is thrown if the parent is not a T.
            ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__ppParent_native);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject.GetDevice{T}" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void GetDevice<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)]T>(this Windows.Win32.Graphics.Dxgi.IDXGIDeviceSubObject @this, out T ppDevice)
            where T : class
        {
            // Same three steps as GetParent, but asking for the owning device rather than the
            // parent.
            global::System.Guid __uuidof_T = ComOrWinRTObjectMarshaller.GetIID<T>();
            // The device arrives as an object and is converted before it is cast.
            object __ppDevice_native = default;
            @this.GetDevice(&__uuidof_T, out __ppDevice_native);
            // The cast to T fails if the device does not match T.
            ppDevice = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__ppDevice_native);
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Wraps IDXGIFactory1, including swap-chain creation, window-association lookup and a
    /// software-adapter call that takes a SafeHandle module.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Dxgi_IDXGIFactory1_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory1.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void SetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
        {
            // An empty span forwards a null pointer with size 0.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                @this.SetPrivateData(_Name_localPointer, (uint)pData.Length, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory1.SetPrivateDataInterface" />
        public static void SetPrivateDataInterface(this Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
        {
            // Forwards a possibly-null object along with the pinned Guid.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            {
                @this.SetPrivateDataInterface(_Name_localPointer, pUnknown);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory1.GetPrivateData" />
        public static void GetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
        {
            // The size must not exceed the span's length, but nothing here checks it.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                @this.GetPrivateData(_Name_localPointer, ref pDataSize, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory1.GetParent{T}" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)]T>(this Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, out T ppParent)
            where T : class
        {
            // The IID is derived from T; the result is converted and cast.
            global::System.Guid __uuidof_T = ComOrWinRTObjectMarshaller.GetIID<T>();
            object __ppParent_native = default;
            @this.GetParent(&__uuidof_T, out __ppParent_native);
            ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__ppParent_native);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory1.GetWindowAssociation" />
        public static void GetWindowAssociation(this Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, out Windows.Win32.Foundation.HWND pWindowHandle)
        {
            // The out HWND is pinned, so the factory writes the window handle into the caller's
            // variable.
            fixed (Windows.Win32.Foundation.HWND* _pWindowHandle_localPointer = &pWindowHandle)
            {
                @this.GetWindowAssociation(_pWindowHandle_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory1.CreateSwapChain" />
        public static Windows.Win32.Foundation.HRESULT CreateSwapChain(this Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, object pDevice, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC pDesc, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain ppSwapChain)
        {
            // The only method in this file apart from its IDXGIFactory2 twin that returns a value:
            // the HRESULT from the interface call is passed back to the caller, and the descriptor
            // is pinned for reading.
            fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC* _pDesc_localPointer = &pDesc)
            {
                // pDevice is an object forwarded unchanged; ppSwapChain receives the created chain
                // through out.
                return @this.CreateSwapChain(pDevice, _pDesc_localPointer, out ppSwapChain);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory1.CreateSoftwareAdapter" />
        public static void CreateSoftwareAdapter(this Windows.Win32.Graphics.Dxgi.IDXGIFactory1 @this, global::System.Runtime.InteropServices.SafeHandle Module, out Windows.Win32.Graphics.Dxgi.IDXGIAdapter ppAdapter)
        {
            // addRefd turns true only once DangerousAddRef has raised the count, so the finally
            // block releases only a count that was actually taken.
            bool addRefd = false;
            try
            {
                Windows.Win32.Foundation.HMODULE __Module_native;
                // A null Module throws ArgumentNullException before any count is raised; finally
                // then sees addRefd false and releases nothing.
                if (Module != null)
                {
                    // Raising the count keeps the module handle from being closed by another
                    // thread while the raw value is in use.
                    Module.DangerousAddRef(ref addRefd);
                    // The raw handle is read only after the count is raised, so it stays valid
                    // until DangerousRelease.
                    __Module_native = (Windows.Win32.Foundation.HMODULE)Module.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException("Module");
                }
                // The native call happens inside try, so an exception from it still reaches the
                // release in finally.
                @this.CreateSoftwareAdapter(__Module_native, out ppAdapter);
            }
            finally
            {
                // Releases exactly the one count taken above, and only if it was taken.
                if (addRefd)
                    Module.DangerousRelease();
            }
        }
    }
}
namespace Windows.Win32
{
    /// <summary>
    /// Wraps IDXGIFactory2, which adds swap-chain creation for core windows and composition, a
    /// shared-resource LUID lookup and the stereo and occlusion event registrations, several of
    /// which take SafeHandle arguments.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
    public static unsafe class Graphics_Dxgi_IDXGIFactory2_Extensions
    {

        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.SetPrivateData" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void SetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, in global::System.Guid Name, global::System.ReadOnlySpan<byte> pData)
        {
            // Size comes from the span; an empty span gives a null pointer and 0.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                @this.SetPrivateData(_Name_localPointer, (uint)pData.Length, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.SetPrivateDataInterface" />
        public static void SetPrivateDataInterface(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, in global::System.Guid Name, [global::System.Runtime.InteropServices.Optional] object pUnknown)
        {
            // The Guid is pinned and pUnknown forwarded as is.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            {
                @this.SetPrivateDataInterface(_Name_localPointer, pUnknown);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.GetPrivateData" />
        public static void GetPrivateData(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, in global::System.Guid Name, ref uint pDataSize, global::System.Span<byte> pData)
        {
            // pDataSize and the span length are not checked against each other.
            fixed (global::System.Guid* _Name_localPointer = &Name)
            fixed (byte* _pData_localPointer = &pData.GetPinnableReference())
            {
                @this.GetPrivateData(_Name_localPointer, ref pDataSize, _pData_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.GetParent{T}" />
        [global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public static void GetParent<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)]T>(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, out T ppParent)
            where T : class
        {
            // IID from T, fetch, convert, cast.
            global::System.Guid __uuidof_T = ComOrWinRTObjectMarshaller.GetIID<T>();
            object __ppParent_native = default;
            @this.GetParent(&__uuidof_T, out __ppParent_native);
            ppParent = (T)ComOrWinRTObjectMarshaller.ConvertToManaged(__ppParent_native);
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.GetWindowAssociation" />
        public static void GetWindowAssociation(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, out Windows.Win32.Foundation.HWND pWindowHandle)
        {
            // The factory writes the handle into the pinned out variable.
            fixed (Windows.Win32.Foundation.HWND* _pWindowHandle_localPointer = &pWindowHandle)
            {
                @this.GetWindowAssociation(_pWindowHandle_localPointer);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.CreateSwapChain" />
        public static Windows.Win32.Foundation.HRESULT CreateSwapChain(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, object pDevice, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC pDesc, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain ppSwapChain)
        {
            // Returns the HRESULT from the call, like the IDXGIFactory1 version.
            fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC* _pDesc_localPointer = &pDesc)
            {
                // The descriptor stays pinned until the call returns.
                return @this.CreateSwapChain(pDevice, _pDesc_localPointer, out ppSwapChain);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.CreateSoftwareAdapter" />
        public static void CreateSoftwareAdapter(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, global::System.Runtime.InteropServices.SafeHandle Module, out Windows.Win32.Graphics.Dxgi.IDXGIAdapter ppAdapter)
        {
            // Set only when the count is really raised, so a throw before that point releases
            // nothing.
            bool addRefd = false;
            try
            {
                Windows.Win32.Foundation.HMODULE __Module_native;
                // A null Module throws ArgumentNullException instead of forwarding a zero handle.
                if (Module != null)
                {
                    // Keeps the handle alive for the duration of the call.
                    Module.DangerousAddRef(ref addRefd);
                    __Module_native = (Windows.Win32.Foundation.HMODULE)Module.DangerousGetHandle();
                }
                else
                {
                    // Thrown inside try, so finally runs with addRefd still false.
                    throw new global::System.ArgumentNullException("Module");
                }
                // The call runs while the count is held.
                @this.CreateSoftwareAdapter(__Module_native, out ppAdapter);
            }
            finally
            {
                // Balances the single DangerousAddRef above.
                if (addRefd)
                    Module.DangerousRelease();
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.CreateSwapChainForCoreWindow" />
        public static void CreateSwapChainForCoreWindow(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, object pDevice, object pWindow, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Dxgi.IDXGIOutput pRestrictToOutput, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain1 ppSwapChain)
        {
            // Only the descriptor is pinned. pDevice and pWindow are objects, and
            // pRestrictToOutput may be null because it is Optional.
            fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* _pDesc_localPointer = &pDesc)
            {
                // The new chain comes back through out ppSwapChain.
                @this.CreateSwapChainForCoreWindow(pDevice, pWindow, _pDesc_localPointer, pRestrictToOutput, out ppSwapChain);
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.GetSharedResourceAdapterLuid" />
        public static void GetSharedResourceAdapterLuid(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, global::System.Runtime.InteropServices.SafeHandle hResource, out Windows.Win32.Foundation.LUID pLuid)
        {
            // The same add-ref guard as CreateSoftwareAdapter, here wrapped around a fixed block
            // that pins the out LUID.
            bool addRefd = false;
            try
            {
                // The LUID is pinned outside the handle check, so the out target is fixed before
                // the handle is read.
                fixed (Windows.Win32.Foundation.LUID* _pLuid_localPointer = &pLuid)
                {
                    Windows.Win32.Foundation.HANDLE __hResource_native;
                    // A null hResource throws inside both the fixed block and the try block, and
                    // no count is released.
                    if (hResource != null)
                    {
                        // Raises the count, marking addRefd, so the resource handle cannot be
                        // closed during the lookup.
                        hResource.DangerousAddRef(ref addRefd);
                        __hResource_native = (Windows.Win32.Foundation.HANDLE)hResource.DangerousGetHandle();
                    }
                    else
                    {
                        throw new global::System.ArgumentNullException("hResource");
                    }
                    // The adapter LUID is written into the caller's pinned variable.
                    @this.GetSharedResourceAdapterLuid(__hResource_native, _pLuid_localPointer);
                }
            }
            finally
            {
                // The release happens after the fixed block has ended, so the pin is gone before
                // the count drops.
                if (addRefd)
                    hResource.DangerousRelease();
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.RegisterStereoStatusEvent" />
        public static void RegisterStereoStatusEvent(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
        {
            // The event handle is guarded the same way; pdwCookie receives the registration value
            // through out.
            bool addRefd = false;
            try
            {
                Windows.Win32.Foundation.HANDLE __hEvent_native;
                // Null throws ArgumentNullException and skips the release.
                if (hEvent != null)
                {
                    // The count is held across the registration call only; once this method
                    // returns, keeping the event object alive is up to the caller.
                    hEvent.DangerousAddRef(ref addRefd);
                    __hEvent_native = (Windows.Win32.Foundation.HANDLE)hEvent.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException("hEvent");
                }
                // Whatever cookie comes back is returned through out, unchanged.
                @this.RegisterStereoStatusEvent(__hEvent_native, out pdwCookie);
            }
            finally
            {
                // Drops the count taken above.
                if (addRefd)
                    hEvent.DangerousRelease();
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.RegisterOcclusionStatusEvent" />
        public static void RegisterOcclusionStatusEvent(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, global::System.Runtime.InteropServices.SafeHandle hEvent, out uint pdwCookie)
        {
            // Same guard as the stereo registration, but for occlusion status.
            bool addRefd = false;
            try
            {
                Windows.Win32.Foundation.HANDLE __hEvent_native;
                // A null event throws before any count is taken.
                if (hEvent != null)
                {
                    // The handle is kept alive only for the duration of the call.
                    hEvent.DangerousAddRef(ref addRefd);
                    __hEvent_native = (Windows.Win32.Foundation.HANDLE)hEvent.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException("hEvent");
                }
                // The cookie is written through out.
                @this.RegisterOcclusionStatusEvent(__hEvent_native, out pdwCookie);
            }
            finally
            {
                // Releases the single count if it was taken.
                if (addRefd)
                    hEvent.DangerousRelease();
            }
        }
        /// <inheritdoc cref="Windows.Win32.Graphics.Dxgi.IDXGIFactory2.CreateSwapChainForComposition" />
        public static void CreateSwapChainForComposition(this Windows.Win32.Graphics.Dxgi.IDXGIFactory2 @this, object pDevice, in Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1 pDesc, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Graphics.Dxgi.IDXGIOutput pRestrictToOutput, out Windows.Win32.Graphics.Dxgi.IDXGISwapChain1 ppSwapChain)
        {
            // The descriptor is pinned. The device and the optional output are forwarded, and
            // unlike the core-window version no window object is passed.
            fixed (Windows.Win32.Graphics.Dxgi.DXGI_SWAP_CHAIN_DESC1* _pDesc_localPointer = &pDesc)
            {
                // The created swap chain arrives through out ppSwapChain.
                @this.CreateSwapChainForComposition(pDevice, _pDesc_localPointer, pRestrictToOutput, out ppSwapChain);
            }
        }
    }
}
