/*
 * Declares COM interop bindings that let managed code call native Media Foundation objects through
 * their vtables. The bindings cover media streams, media types and their handlers, metadata,
 * multiplexer stream managers, network credentials, proxies and filters, object reference streams
 * and output policies. Each interface is a ComImport declaration identified by its Guid, and the
 * runtime maps each call to a vtable slot by declaration order, so members must keep the native
 * order. Methods without PreserveSig turn a failing HRESULT into an exception and return their
 * results through out parameters.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation
{
	/// <summary>
	/// SupportedOSPlatform makes the platform analyzer flag calls that are not guarded for that
	/// Windows version; it has no effect on marshaling or slot layout.
	/// </summary>
	[ComImport, Guid("D182108F-4EC6-443F-AA42-A71106EC825F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFMediaStream : IMFMediaEventGenerator
	{
		/// <summary>
		/// The four new members repeat IMFMediaEventGenerator in its own order because a ComImport
		/// interface gets no vtable slots from its base; removing or reordering them would move
		/// GetMediaSource and the later methods onto the wrong slots.
		/// </summary>
		new void GetEvent(MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS dwFlags, out IMFMediaEvent ppEvent);

		/// <summary>
		/// BeginGetEvent and EndGetEvent form an asynchronous pair: the IMFAsyncResult that reaches
		/// the callback is passed to EndGetEvent to receive the event, and punkState is marshaled
		/// as a plain IUnknown.
		/// </summary>
		new void BeginGetEvent(IMFAsyncCallback pCallback, [MarshalAs(UnmanagedType.IUnknown)] object punkState);

		new void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent ppEvent);

		/// <summary>
		/// guidExtendedType is a raw pointer, so the Guid it points to must stay at a fixed address
		/// for the call; pvValue goes by reference through in and is not copied back.
		/// </summary>
		new unsafe void QueueEvent(uint met, Guid* guidExtendedType, HRESULT hrStatus, in PROPVARIANT pvValue);

		void GetMediaSource(out IMFMediaSource ppMediaSource);

		void GetStreamDescriptor(out IMFStreamDescriptor ppStreamDescriptor);

		void RequestSample([MarshalAs(UnmanagedType.IUnknown)] object pToken);
	}

	[ComImport, Guid("C5BC37D6-75C7-46A1-A132-81B5F723C20F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMFMediaStream2 : IMFMediaStream, IMFMediaEventGenerator
	{
		/// <summary>
		/// IMFMediaStream2 redeclares all seven inherited members, the event-generator ones first
		/// and then the stream ones, since its vtable comes only from its own member list; the base
		/// interfaces it names add no slots.
		/// </summary>
		new void GetEvent(MEDIA_EVENT_GENERATOR_GET_EVENT_FLAGS dwFlags, out IMFMediaEvent ppEvent);

		new void BeginGetEvent(IMFAsyncCallback pCallback, [MarshalAs(UnmanagedType.IUnknown)] object punkState);

		new void EndGetEvent(IMFAsyncResult pResult, out IMFMediaEvent ppEvent);

		new unsafe void QueueEvent(uint met, Guid* guidExtendedType, HRESULT hrStatus, in PROPVARIANT pvValue);

		new void GetMediaSource(out IMFMediaSource ppMediaSource);

		new void GetStreamDescriptor(out IMFStreamDescriptor ppStreamDescriptor);

		new void RequestSample([MarshalAs(UnmanagedType.IUnknown)] object pToken);

		void SetStreamState(MF_STREAM_STATE value);

		/// <summary>
		/// GetStreamState writes through a raw pointer rather than an out parameter, so the caller
		/// passes the address of an MF_STREAM_STATE local.
		/// </summary>
		unsafe void GetStreamState(MF_STREAM_STATE* value);
	}

	[ComImport, Guid("380B9AF9-A85B-4E78-A2AF-EA5CE645C6B4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.1")]
	public interface IMFMediaStreamSourceSampleRequest
	{
		void SetSample(IMFSample value);
	}

	[ComImport, Guid("DB71A2FC-078A-414E-9DF9-8C2531B0AA6C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.0")]
	public interface IMFMediaTimeRange
	{
		/// <summary>
		/// PreserveSig hands the native return value back directly, so GetLength yields the range
		/// count as a uint and raises no exception; GetStart and GetEnd take an index into those
		/// ranges.
		/// </summary>
		[PreserveSig]
		uint GetLength();

		void GetStart(uint index, out double pStart);

		void GetEnd(uint index, out double pEnd);

		/// <summary>
		/// ContainsTime is also PreserveSig, so its BOOL is the return value itself; BOOL is a
		/// 32-bit Win32 value in which any nonzero value means true.
		/// </summary>
		[PreserveSig]
		BOOL ContainsTime(double time);

		void AddRange(double startTime, double endTime);

		void Clear();
	}

	[ComImport, Guid("44AE0FA8-EA31-4109-8D2E-4CAE4997C555"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFMediaType : IMFAttributes
	{
		/// <summary>
		/// The 30 members from GetItem to CopyAllItems repeat IMFAttributes in its order so that
		/// GetMajorType and the later methods land on the right slots; pValue defaults to null so
		/// callers can omit it.
		/// </summary>
		new unsafe void GetItem(Guid* guidKey, PROPVARIANT_unmanaged* pValue = null);

		new unsafe void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);

		new unsafe void CompareItem(Guid* guidKey, in PROPVARIANT Value, BOOL* pbResult);

		new unsafe void Compare([Optional] IMFAttributes? pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, BOOL* pbResult);

		new unsafe void GetUINT32(Guid* guidKey, out uint punValue);

		new unsafe void GetUINT64(Guid* guidKey, out ulong punValue);

		new unsafe void GetDouble(Guid* guidKey, out double pfValue);

		new unsafe void GetGUID(Guid* guidKey, Guid* pguidValue);

		new unsafe void GetStringLength(Guid* guidKey, out uint pcchLength);

		new unsafe void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, uint* pcchLength = null);

		new unsafe void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);

		new unsafe void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);

		/// <summary>
		/// SizeParamIndex = 2 counts parameters from zero (guidKey 0, pBuf 1, cbBufSize 2), so the
		/// marshaler sizes the copy by cbBufSize, and Out copies the native bytes back into pBuf; a
		/// 64-byte array passed with cbBufSize 64 gets up to 64 bytes written back.
		/// </summary>
		new unsafe void GetBlob(Guid* guidKey, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, uint* pcbBlobSize = null);

		/// <summary>
		/// GetAllocatedBlob returns a buffer that the callee allocates, through a raw byte** with
		/// its size in pcbSize, so freeing that buffer falls to the caller.
		/// </summary>
		new unsafe void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);

		new unsafe void GetUnknown(Guid* guidKey, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);

		new unsafe void SetItem(Guid* guidKey, in PROPVARIANT Value);

		new unsafe void DeleteItem(Guid* guidKey);

		new void DeleteAllItems();

		new unsafe void SetUINT32(Guid* guidKey, uint unValue);

		new unsafe void SetUINT64(Guid* guidKey, ulong unValue);

		new unsafe void SetDouble(Guid* guidKey, double fValue);

		new unsafe void SetGUID(Guid* guidKey, Guid* guidValue);

		new unsafe void SetString(Guid* guidKey, PCWSTR wszValue);

		/// <summary>
		/// SetBlob follows the same index rule, sending cbBufSize bytes from pBuf in only, with
		/// nothing copied back.
		/// </summary>
		new unsafe void SetBlob(Guid* guidKey, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);

		new unsafe void SetUnknown(Guid* guidKey, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

		new void LockStore();

		new void UnlockStore();

		new void GetCount(out uint pcItems);

		new unsafe void GetItemByIndex(uint unIndex, Guid* pguidKey, PROPVARIANT_unmanaged* pValue = null);

		new void CopyAllItems(IMFAttributes pDest);

		unsafe void GetMajorType(Guid* pguidMajorType);

		unsafe void IsCompressedFormat(BOOL* pfCompressed);

		void IsEqual(IMFMediaType pIMediaType, out uint pdwFlags);

		/// <summary>
		/// GetRepresentation takes its Guid by value rather than by pointer and returns a raw void*
		/// through ppvRepresentation; that pointer is what FreeRepresentation takes back under the
		/// same Guid.
		/// </summary>
		unsafe void GetRepresentation(Guid guidRepresentation, void** ppvRepresentation);

		unsafe void FreeRepresentation(Guid guidRepresentation, void* pvRepresentation);
	}

	[ComImport, Guid("E93DCF6C-4B07-4E1E-8123-AA16ED6EADF5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFMediaTypeHandler
	{
		/// <summary>
		/// ppMediaType is a raw IMFMediaType_unmanaged**, so no runtime callable wrapper is built
		/// for it; it defaults to null, and any interface pointer written there is a COM reference
		/// that the caller must Release.
		/// </summary>
		unsafe void IsMediaTypeSupported(IMFMediaType pMediaType, IMFMediaType_unmanaged** ppMediaType = null);

		void GetMediaTypeCount(out uint pdwTypeCount);

		void GetMediaTypeByIndex(uint dwIndex, out IMFMediaType ppType);

		void SetCurrentMediaType(IMFMediaType pMediaType);

		void GetCurrentMediaType(out IMFMediaType ppMediaType);

		unsafe void GetMajorType(Guid* pguidMajorType);
	}

	[ComImport, Guid("F88CFB8C-EF16-4991-B450-CB8C69E51704"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFMetadata
	{
		void SetLanguage(PCWSTR pwszRFC1766);

		/// <summary>
		/// GetLanguage returns a string that the callee allocates, through PWSTR*, so ownership of
		/// that buffer passes to the caller.
		/// </summary>
		unsafe void GetLanguage(PWSTR* ppwszRFC1766);

		void GetAllLanguages(out PROPVARIANT ppvLanguages);

		void SetProperty(PCWSTR pwszName, in PROPVARIANT ppvValue);

		void GetProperty(PCWSTR pwszName, out PROPVARIANT ppvValue);

		void DeleteProperty(PCWSTR pwszName);

		void GetAllPropertyNames(out PROPVARIANT ppvNames);
	}

	[ComImport, Guid("56181D2D-E221-4ADB-B1C8-3CEE6A53F76F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFMetadataProvider
	{
		void GetMFMetadata(IMFPresentationDescriptor pPresentationDescriptor, uint dwStreamIdentifier, uint dwFlags, out IMFMetadata ppMFMetadata);
	}

	[ComImport, Guid("CE8BD576-E440-43B3-BE34-1E53F565F7E8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.15063")]
	public interface IMFMuxStreamAttributesManager
	{
		void GetStreamCount(out uint pdwMuxStreamCount);

		void GetAttributes(uint dwMuxStreamIndex, out IMFAttributes ppStreamAttributes);
	}

	[ComImport, Guid("505A2C72-42F7-4690-AEAB-8F513D0FFDB8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.15063")]
	public interface IMFMuxStreamMediaTypeManager
	{
		void GetStreamCount(out uint pdwMuxStreamCount);

		void GetMediaType(uint dwMuxStreamIndex, out IMFMediaType ppMediaType);

		void GetStreamConfigurationCount(out uint pdwCount);

		/// <summary>
		/// Stream configurations pass by value as 64-bit masks; GetStreamConfiguration reads one
		/// back by an index among the GetStreamConfigurationCount entries.
		/// </summary>
		void AddStreamConfiguration(ulong ullStreamMask);

		void RemoveStreamConfiguration(ulong ullStreamMask);

		void GetStreamConfiguration(uint ulIndex, out ulong pullStreamMask);
	}

	[ComImport, Guid("74ABBC19-B1CC-4E41-BB8B-9D9B86A8F6CA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.15063")]
	public interface IMFMuxStreamSampleManager
	{
		void GetStreamCount(out uint pdwMuxStreamCount);

		void GetSample(uint dwMuxStreamIndex, out IMFSample ppSample);

		/// <summary>
		/// PreserveSig makes GetStreamConfiguration return the mask as a ulong directly, with no
		/// HRESULT check and no out parameter.
		/// </summary>
		[PreserveSig]
		ulong GetStreamConfiguration();
	}

	[ComImport, Guid("5B87EF6A-7ED8-434F-BA0E-184FAC1628D1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFNetCredential
	{
		/// <summary>
		/// in byte pbData passes the address of a single byte, not an array, so the caller passes a
		/// reference to the first byte of a contiguous buffer (for example
		/// MemoryMarshal.GetReference on a span) and cbData gives the length; 16 bytes of data mean
		/// the first byte and 16.
		/// </summary>
		void SetUser(in byte pbData, uint cbData, BOOL fDataIsEncrypted);

		void SetPassword(in byte pbData, uint cbData, BOOL fDataIsEncrypted);

		/// <summary>
		/// pbData is optional and may be a null pointer; pcbData is passed by ref so the callee can
		/// write a byte count back into it.
		/// </summary>
		unsafe void GetUser([Optional] byte* pbData, ref uint pcbData, BOOL fEncryptData);

		unsafe void GetPassword([Optional] byte* pbData, ref uint pcbData, BOOL fEncryptData);

		unsafe void LoggedOnUser(BOOL* pfLoggedOnUser);
	}

	[ComImport, Guid("5B87EF6C-7ED8-434F-BA0E-184FAC1628D1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFNetCredentialCache
	{
		void GetCredential(PCWSTR pszUrl, PCWSTR pszRealm, uint dwAuthenticationFlags, out IMFNetCredential ppCred, out uint pdwRequirementsFlags);

		void SetGood(IMFNetCredential pCred, BOOL fGood);

		void SetUserOptions(IMFNetCredential pCred, uint dwOptionsFlags);
	}

	[ComImport, Guid("5B87EF6B-7ED8-434F-BA0E-184FAC1628D1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFNetCredentialManager
	{
		/// <summary>
		/// pParam is a raw pointer to the struct, so the struct must stay fixed during the call;
		/// the IMFAsyncResult that reaches the callback is then handed to EndGetCredentials for the
		/// credential.
		/// </summary>
		unsafe void BeginGetCredentials(MFNetCredentialManagerGetParam* pParam, IMFAsyncCallback pCallback, [MarshalAs(UnmanagedType.IUnknown)] object pState);

		void EndGetCredentials(IMFAsyncResult pResult, out IMFNetCredential ppCred);

		void SetGood(IMFNetCredential pCred, BOOL fGood);
	}

	[ComImport, Guid("BC2B7D44-A72D-49D5-8376-1480DEE58B22"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.10240")]
	public interface IMFNetCrossOriginSupport
	{
		unsafe void GetCrossOriginPolicy(MF_CROSS_ORIGIN_POLICY* pPolicy);

		unsafe void GetSourceOrigin(PWSTR* wszSourceOrigin);

		unsafe void IsSameOrigin(PCWSTR wszURL, BOOL* pfIsSameOrigin);
	}

	[ComImport, Guid("E9CD0383-A268-4BB4-82DE-658D53574D41"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFNetProxyLocator
	{
		void FindFirstProxy(PCWSTR pszHost, PCWSTR pszUrl, BOOL fReserved);

		void FindNextProxy();

		void RegisterProxyResult(HRESULT hrOp);

		/// <summary>
		/// pszStr is optional; pcchStr is passed by ref, carrying the buffer size in characters in
		/// and a character count back out.
		/// </summary>
		void GetCurrentProxy([Optional] PWSTR pszStr, ref uint pcchStr);

		void Clone(out IMFNetProxyLocator ppProxyLocator);
	}

	[ComImport, Guid("E9CD0384-A268-4BB4-82DE-658D53574D41"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFNetProxyLocatorFactory
	{
		void CreateProxyLocator(PCWSTR pszProtocol, out IMFNetProxyLocator ppProxyLocator);
	}

	[ComImport, Guid("091878A3-BF11-4A5C-BC9F-33995B06EF2D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.0")]
	public interface IMFNetResourceFilter
	{
		/// <summary>
		/// VARIANT_BOOL is a 16-bit value with -1 for true and 0 for false, unlike the 32-bit BOOL
		/// used elsewhere here; the cancel decision comes back through pvbCancel.
		/// </summary>
		unsafe void OnRedirect(PCWSTR pszUrl, VARIANT_BOOL* pvbCancel);

		void OnSendingRequest(PCWSTR pszUrl);
	}

	[ComImport, Guid("7BE19E73-C9BF-468A-AC5A-A5E8653BEC87"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFNetSchemeHandlerConfig
	{
		void GetNumberOfSupportedProtocols(out uint pcProtocols);

		/// <summary>
		/// nProtocolIndex selects one of the entries counted by GetNumberOfSupportedProtocols, and
		/// the protocol type is written through a raw pointer.
		/// </summary>
		unsafe void GetSupportedProtocolType(uint nProtocolIndex, MFNETSOURCE_PROTOCOL_TYPE* pnProtocolType);

		void ResetProtocolRolloverSettings();
	}

	[ComImport, Guid("09EF5BE3-C8A7-469E-8B70-73BF25BB193F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFObjectReferenceStream
	{
		/// <summary>
		/// SaveReference takes the object as an IUnknown together with the riid it is saved under;
		/// LoadReference returns a raw void* for the requested riid without creating a wrapper.
		/// </summary>
		unsafe void SaveReference(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] object pUnk);

		unsafe void LoadReference(Guid* riid, void** ppv);
	}

	[ComImport, Guid("7F00F10A-DAED-41AF-AB26-5FDFA4DFBA3C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
	public interface IMFOutputPolicy : IMFAttributes
	{
		/// <summary>
		/// The same 30 IMFAttributes members are redeclared in order, so GenerateRequiredSchemas
		/// and the two getters after it follow them in the vtable.
		/// </summary>
		new unsafe void GetItem(Guid* guidKey, PROPVARIANT_unmanaged* pValue = null);

		new unsafe void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);

		new unsafe void CompareItem(Guid* guidKey, in PROPVARIANT Value, BOOL* pbResult);

		new unsafe void Compare([Optional] IMFAttributes? pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, BOOL* pbResult);

		new unsafe void GetUINT32(Guid* guidKey, out uint punValue);

		new unsafe void GetUINT64(Guid* guidKey, out ulong punValue);

		new unsafe void GetDouble(Guid* guidKey, out double pfValue);

		new unsafe void GetGUID(Guid* guidKey, Guid* pguidValue);

		new unsafe void GetStringLength(Guid* guidKey, out uint pcchLength);

		new unsafe void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, uint* pcchLength = null);

		new unsafe void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);

		new unsafe void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);

		new unsafe void GetBlob(Guid* guidKey, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, uint* pcbBlobSize = null);

		new unsafe void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);

		new unsafe void GetUnknown(Guid* guidKey, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);

		new unsafe void SetItem(Guid* guidKey, in PROPVARIANT Value);

		new unsafe void DeleteItem(Guid* guidKey);

		new void DeleteAllItems();

		new unsafe void SetUINT32(Guid* guidKey, uint unValue);

		new unsafe void SetUINT64(Guid* guidKey, ulong unValue);

		new unsafe void SetDouble(Guid* guidKey, double fValue);

		new unsafe void SetGUID(Guid* guidKey, Guid* guidValue);

		new unsafe void SetString(Guid* guidKey, PCWSTR wszValue);

		new unsafe void SetBlob(Guid* guidKey, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);

		new unsafe void SetUnknown(Guid* guidKey, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);

		new void LockStore();

		new void UnlockStore();

		new void GetCount(out uint pcItems);

		new unsafe void GetItemByIndex(uint unIndex, Guid* pguidKey, PROPVARIANT_unmanaged* pValue = null);

		new void CopyAllItems(IMFAttributes pDest);

		/// <summary>
		/// rgGuidProtectionSchemasSupported points at cProtectionSchemasSupported contiguous Guids,
		/// so three schemas mean the address of the first element of a pinned Guid[3] and a count
		/// of 3; guidOutputSubType goes by value.
		/// </summary>
		unsafe void GenerateRequiredSchemas(uint dwAttributes, Guid guidOutputSubType, Guid* rgGuidProtectionSchemasSupported, uint cProtectionSchemasSupported, out IMFCollection ppRequiredProtectionSchemas);

		unsafe void GetOriginatorID(Guid* pguidOriginatorID);

		void GetMinimumGRLVersion(out uint pdwMinimumGRLVersion);
	}
}
