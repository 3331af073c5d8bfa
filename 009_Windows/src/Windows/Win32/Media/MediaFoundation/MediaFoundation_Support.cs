/*
 * Declares COM interop interfaces for Media Foundation timed text, timers and topologies, so
 * managed code can call or implement these native objects. Timed text is reached from a track list
 * to a track, then to its cue list, each cue, and the cue's lines, region and style. Topologies
 * hold nodes that are wired output to input. Each interface derives from IUnknown, and the runtime
 * maps methods to vtable slots in declaration order, so members must not be reordered, inserted or
 * removed. PreserveSig methods return the native value as is; the others throw when the native
 * call returns a failing HRESULT.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com.StructuredStorage;
namespace Windows.Win32.Media.MediaFoundation
{
	/// <summary>
	/// One timed-text cue. Its id, kind, timing and track come back as plain return values; its
	/// payload, region, style and lines come back as separate COM objects.
	/// </summary>
	[ComImport, Guid("1E560447-9A2B-43E1-A94C-B0AAABFBFBC9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.10240"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimedTextCue
	{
		/// <summary>
		/// PreserveSig makes the uint the native return value itself, so this call has no failure
		/// code to check.
		/// </summary>
		[PreserveSig]
		uint GetId();
		/// <summary>
		/// Receives a native string pointer, not a managed string, so the caller reads the text
		/// through the PWSTR it gets back.
		/// </summary>
		unsafe void GetOriginalId(PWSTR* originalId);
		[PreserveSig]
		MF_TIMED_TEXT_TRACK_KIND GetCueKind();
		[PreserveSig]
		double GetStartTime();
		[PreserveSig]
		double GetDuration();
		[PreserveSig]
		uint GetTrackId();
		void GetData(out IMFTimedTextBinary data);
		void GetRegion(out IMFTimedTextRegion region);
		void GetStyle(out IMFTimedTextStyle style);
		/// <summary>
		/// The count GetLine is indexed against; read it before asking GetLine for lines.
		/// </summary>
		[PreserveSig]
		uint GetLineCount();
		void GetLine(uint index, out IMFTimedTextFormattedText line);
	}
	/// <summary>
	/// Cue storage for one track. Cues can be looked up by position, by numeric id or by original
	/// string id, and can be added or removed.
	/// </summary>
	[ComImport, Guid("AD128745-211B-40A0-9981-FE65F166D0FD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimedTextCueList
	{
		[PreserveSig]
		uint GetLength();
		void GetCueByIndex(uint index, out IMFTimedTextCue cue);
		void GetCueById(uint id, out IMFTimedTextCue cue);
		void GetCueByOriginalId(PCWSTR originalId, out IMFTimedTextCue cue);
		/// <summary>
		/// The optional cue slot is a raw unmanaged pointer, so null can be passed when the new cue
		/// is not needed; when it is not null it receives an interface pointer that is not wrapped
		/// as a managed object.
		/// </summary>
		unsafe void AddTextCue(double start, double duration, PCWSTR text, [Optional] IMFTimedTextCue_unmanaged** cue);
		/// <summary>
		/// data is passed by reference to its first byte and dataSize gives the byte count, so for
		/// a 32-byte array the call is AddDataCue(start, duration, in buf[0], 32, null).
		/// </summary>
		unsafe void AddDataCue(double start, double duration, in byte data, uint dataSize, [Optional] IMFTimedTextCue_unmanaged** cue);
		void RemoveCue(IMFTimedTextCue cue);
	}
	/// <summary>
	/// One line of cue text plus styled spans over that text.
	/// </summary>
	[ComImport, Guid("E13AF3C1-4D47-4354-B1F5-E83AE0ECAE60"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.10240"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimedTextFormattedText
	{
		unsafe void GetText(PWSTR* text);
		[PreserveSig]
		uint GetSubformattingCount();
		/// <summary>
		/// Describes one span: with firstChar 4 and charLength 3, style applies to characters 4, 5
		/// and 6 of the text from GetText.
		/// </summary>
		void GetSubformatting(uint index, out uint firstChar, out uint charLength, out IMFTimedTextStyle style);
	}
	/// <summary>
	/// Callback interface for track and cue events. Every method is PreserveSig with a void return,
	/// so the native signature returns nothing and the caller receives no HRESULT.
	/// </summary>
	[ComImport, Guid("DF6B87B6-CE12-45DB-ABA7-432FE054E57D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.10240"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimedTextNotify
	{
		[PreserveSig]
		void TrackAdded(uint trackId);
		[PreserveSig]
		void TrackRemoved(uint trackId);
		[PreserveSig]
		void TrackSelected(uint trackId, BOOL selected);
		[PreserveSig]
		void TrackReadyStateChanged(uint trackId);
		/// <summary>
		/// extendedErrorCode is passed as a plain HRESULT value, and sourceTrackId names the track
		/// the error belongs to.
		/// </summary>
		[PreserveSig]
		void Error(MF_TIMED_TEXT_ERROR_CODE errorCode, HRESULT extendedErrorCode, uint sourceTrackId);
		/// <summary>
		/// The cue argument is Optional, so an implementation must accept null here.
		/// </summary>
		[PreserveSig]
		void Cue(MF_TIMED_TEXT_CUE_EVENT cueEvent, double currentTime, [Optional] IMFTimedTextCue cue);
		[PreserveSig]
		void Reset();
	}
	/// <summary>
	/// Layout of the area where cues are drawn. Values are written through pointers or out
	/// parameters.
	/// </summary>
	[ComImport, Guid("C8D22AFC-BC47-4BDF-9B04-787E49CE3F58"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.10240"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimedTextRegion
	{
		unsafe void GetName(PWSTR* name);
		/// <summary>
		/// The two coordinates are meaningful only together with the unit type written through the
		/// pointer.
		/// </summary>
		unsafe void GetPosition(out double pX, out double pY, MF_TIMED_TEXT_UNIT_TYPE* unitType);
		unsafe void GetExtent(out double pWidth, out double pHeight, MF_TIMED_TEXT_UNIT_TYPE* unitType);
		unsafe void GetBackgroundColor(MFARGB* bgColor);
		unsafe void GetWritingMode(MF_TIMED_TEXT_WRITING_MODE* writingMode);
		unsafe void GetDisplayAlignment(MF_TIMED_TEXT_DISPLAY_ALIGNMENT* displayAlign);
		unsafe void GetLineHeight(out double pLineHeight, MF_TIMED_TEXT_UNIT_TYPE* unitType);
		unsafe void GetClipOverflow(BOOL* clipOverflow);
		/// <summary>
		/// Four padding values, one per side, share the single unit type written through the last
		/// pointer.
		/// </summary>
		unsafe void GetPadding(out double before, out double start, out double after, out double end, MF_TIMED_TEXT_UNIT_TYPE* unitType);
		unsafe void GetWrap(BOOL* wrap);
		void GetZIndex(out int zIndex);
		unsafe void GetScrollMode(MF_TIMED_TEXT_SCROLL_MODE* scrollMode);
	}
	/// <summary>
	/// Ruby annotation settings for styled text, each read through an out pointer.
	/// </summary>
	[ComImport, Guid("76C6A6F5-4955-4DE5-B27B-14B734CC14B4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimedTextRuby
	{
		unsafe void GetRubyText(PWSTR* rubyText);
		unsafe void GetRubyPosition(MF_TIMED_TEXT_RUBY_POSITION* value);
		unsafe void GetRubyAlign(MF_TIMED_TEXT_RUBY_ALIGN* value);
		unsafe void GetRubyReserve(MF_TIMED_TEXT_RUBY_RESERVE* value);
	}
	/// <summary>
	/// Text appearance for a cue or span. The string getters hand back native string pointers, and
	/// the rest write through pointers or out parameters.
	/// </summary>
	[ComImport, Guid("09B2455D-B834-4F01-A347-9052E21C450E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.10240"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimedTextStyle
	{
		unsafe void GetName(PWSTR* name);
		[PreserveSig]
		BOOL IsExternal();
		unsafe void GetFontFamily(PWSTR* fontFamily);
		unsafe void GetFontSize(out double fontSize, MF_TIMED_TEXT_UNIT_TYPE* unitType);
		unsafe void GetColor(MFARGB* color);
		unsafe void GetBackgroundColor(MFARGB* bgColor);
		unsafe void GetShowBackgroundAlways(BOOL* showBackgroundAlways);
		unsafe void GetFontStyle(MF_TIMED_TEXT_FONT_STYLE* fontStyle);
		unsafe void GetBold(BOOL* bold);
		unsafe void GetRightToLeft(BOOL* rightToLeft);
		unsafe void GetTextAlignment(MF_TIMED_TEXT_ALIGNMENT* textAlign);
		void GetTextDecoration(out uint textDecoration);
		/// <summary>
		/// The colour, the two thickness values and the unit type are all returned together from
		/// one call.
		/// </summary>
		unsafe void GetTextOutline(MFARGB* color, out double thickness, out double blurRadius, MF_TIMED_TEXT_UNIT_TYPE* unitType);
	}
	/// <summary>
	/// Declared without inheriting IMFTimedTextStyle, so it is reached by casting a style object to
	/// this type, which makes the runtime query the object for this interface.
	/// </summary>
	[ComImport, Guid("DB639199-C809-4C89-BFCA-D0BBB9729D6E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimedTextStyle2
	{
		void GetRuby(out IMFTimedTextRuby ruby);
		void GetBouten(out IMFTimedTextBouten bouten);
		unsafe void IsTextCombined(BOOL* value);
		void GetFontAngleInDegrees(out double value);
	}
	/// <summary>
	/// One timed-text track with its identity, state and cue list. The state and error getters use
	/// PreserveSig and return their values directly.
	/// </summary>
	[ComImport, Guid("8822C32D-654E-4233-BF21-D7F2E67D30D4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.10240"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimedTextTrack
	{
		[PreserveSig]
		uint GetId();
		unsafe void GetLabel(PWSTR* label);
		/// <summary>
		/// The label goes in as a caller-owned constant string, unlike GetLabel, which writes back
		/// a string pointer.
		/// </summary>
		void SetLabel(PCWSTR label);
		unsafe void GetLanguage(PWSTR* language);
		[PreserveSig]
		MF_TIMED_TEXT_TRACK_KIND GetTrackKind();
		[PreserveSig]
		BOOL IsInBand();
		unsafe void GetInBandMetadataTrackDispatchType(PWSTR* dispatchType);
		[PreserveSig]
		BOOL IsActive();
		[PreserveSig]
		MF_TIMED_TEXT_ERROR_CODE GetErrorCode();
		/// <summary>
		/// The HRESULT comes back as a value, not as a thrown exception, so a failing code here is
		/// data to inspect.
		/// </summary>
		[PreserveSig]
		HRESULT GetExtendedErrorCode();
		/// <summary>
		/// The format Guid is written into caller-provided storage through the pointer.
		/// </summary>
		unsafe void GetDataFormat(Guid* format);
		[PreserveSig]
		MF_TIMED_TEXT_TRACK_READY_STATE GetReadyState();
		void GetCueList(out IMFTimedTextCueList cues);
	}
	/// <summary>
	/// Ordered set of tracks. GetTrack takes a position, while GetTrackById takes the value from a
	/// track's GetId, and the two are not interchangeable.
	/// </summary>
	[ComImport, Guid("23FF334C-442C-445F-BCCC-EDC438AA11E2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows10.0.10240"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimedTextTrackList
	{
		[PreserveSig]
		uint GetLength();
		void GetTrack(uint index, out IMFTimedTextTrack track);
		void GetTrackById(uint trackId, out IMFTimedTextTrack track);
	}
	/// <summary>
	/// Schedules a callback at a clock time. The key object that SetTimer returns is what
	/// CancelTimer takes to identify that timer.
	/// </summary>
	[ComImport, Guid("E56E4CBD-8F70-49D8-A0F8-EDB3D6AB9BF2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTimer
	{
		void SetTimer(uint dwFlags, long llClockTime, IMFAsyncCallback pCallback, [MarshalAs(UnmanagedType.IUnknown)] object punkState, [MarshalAs(UnmanagedType.IUnknown)] out object ppunkKey);
		void CancelTimer([MarshalAs(UnmanagedType.IUnknown)] object punkKey);
	}
	/// <summary>
	/// Takes an input topology, with the current topology as the third argument, and returns a
	/// separate output topology through the out parameter.
	/// </summary>
	[ComImport, Guid("DE9A6157-F660-4643-B56A-DF9F7998C7CD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTopoLoader
	{
		void Load(IMFTopology pInputTopo, out IMFTopology ppOutputTopo, IMFTopology pCurrentTopo);
	}
	/// <summary>
	/// C# interface inheritance does not add base members to a COM vtable, so the IMFAttributes
	/// methods are redeclared first, in that interface's order, and the topology methods follow
	/// them.
	/// </summary>
	[ComImport, Guid("83CF873A-F6DA-4BC8-823F-BACFD55DC433"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTopology : IMFAttributes
	{
		/// <summary>
		/// pValue is Optional, so null can be passed to test only for the key without reading the
		/// value.
		/// </summary>
		unsafe void GetItem(Guid* guidKey, [Optional] PROPVARIANT_unmanaged* pValue);
		unsafe void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);
		unsafe void CompareItem(Guid* guidKey, in PROPVARIANT Value, BOOL* pbResult);
		unsafe void Compare([Optional] IMFAttributes pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, BOOL* pbResult);
		unsafe void GetUINT32(Guid* guidKey, out uint punValue);
		unsafe void GetUINT64(Guid* guidKey, out ulong punValue);
		unsafe void GetDouble(Guid* guidKey, out double pfValue);
		unsafe void GetGUID(Guid* guidKey, Guid* pguidValue);
		unsafe void GetStringLength(Guid* guidKey, out uint pcchLength);
		/// <summary>
		/// cchBufSize counts characters in pwszValue. GetStringLength is the way to size the buffer
		/// before this call.
		/// </summary>
		unsafe void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, [Optional] uint* pcchLength);
		unsafe void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);
		unsafe void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);
		/// <summary>
		/// SizeParamIndex 2 tells the marshaller that cbBufSize sets the array length, so passing
		/// cbBufSize 16 makes 16 bytes of pBuf the region used.
		/// </summary>
		unsafe void GetBlob(Guid* guidKey, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [Optional] uint* pcbBlobSize);
		unsafe void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);
		unsafe void GetUnknown(Guid* guidKey, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);
		unsafe void SetItem(Guid* guidKey, in PROPVARIANT Value);
		unsafe void DeleteItem(Guid* guidKey);
		void DeleteAllItems();
		unsafe void SetUINT32(Guid* guidKey, uint unValue);
		unsafe void SetUINT64(Guid* guidKey, ulong unValue);
		unsafe void SetDouble(Guid* guidKey, double fValue);
		unsafe void SetGUID(Guid* guidKey, Guid* guidValue);
		unsafe void SetString(Guid* guidKey, PCWSTR wszValue);
		unsafe void SetBlob(Guid* guidKey, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);
		unsafe void SetUnknown(Guid* guidKey, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);
		/// <summary>
		/// LockStore and UnlockStore are meant to be called as a pair around a group of attribute
		/// operations.
		/// </summary>
		void LockStore();
		void UnlockStore();
		void GetCount(out uint pcItems);
		unsafe void GetItemByIndex(uint unIndex, Guid* pguidKey, [Optional] PROPVARIANT_unmanaged* pValue);
		void CopyAllItems(IMFAttributes pDest);
		/// <summary>
		/// Topology-specific slots begin here, after every redeclared attribute slot.
		/// </summary>
		void GetTopologyID(out ulong pID);
		void AddNode(IMFTopologyNode pNode);
		void RemoveNode(IMFTopologyNode pNode);
		/// <summary>
		/// The count and GetNode's index are both ushort, so node positions run within the 16-bit
		/// range.
		/// </summary>
		void GetNodeCount(out ushort pwNodes);
		void GetNode(ushort wIndex, out IMFTopologyNode ppNode);
		void Clear();
		void CloneFrom(IMFTopology pTopology);
		void GetNodeByID(ulong qwTopoNodeID, out IMFTopologyNode ppNode);
		void GetSourceNodeCollection(out IMFCollection ppCollection);
		void GetOutputNodeCollection(out IMFCollection ppCollection);
	}
	/// <summary>
	/// As with IMFTopology, the attribute members are redeclared ahead of the node-specific ones to
	/// keep vtable slots aligned.
	/// </summary>
	[ComImport, Guid("83CF873A-F6DA-4BC8-823F-BACFD55DC430"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTopologyNode : IMFAttributes
	{
		unsafe void GetItem(Guid* guidKey, [Optional] PROPVARIANT_unmanaged* pValue);
		unsafe void GetItemType(Guid* guidKey, MF_ATTRIBUTE_TYPE* pType);
		unsafe void CompareItem(Guid* guidKey, in PROPVARIANT Value, BOOL* pbResult);
		unsafe void Compare([Optional] IMFAttributes pTheirs, MF_ATTRIBUTES_MATCH_TYPE MatchType, BOOL* pbResult);
		unsafe void GetUINT32(Guid* guidKey, out uint punValue);
		unsafe void GetUINT64(Guid* guidKey, out ulong punValue);
		unsafe void GetDouble(Guid* guidKey, out double pfValue);
		unsafe void GetGUID(Guid* guidKey, Guid* pguidValue);
		unsafe void GetStringLength(Guid* guidKey, out uint pcchLength);
		unsafe void GetString(Guid* guidKey, PWSTR pwszValue, uint cchBufSize, [Optional] uint* pcchLength);
		unsafe void GetAllocatedString(Guid* guidKey, PWSTR* ppwszValue, out uint pcchLength);
		unsafe void GetBlobSize(Guid* guidKey, out uint pcbBlobSize);
		unsafe void GetBlob(Guid* guidKey, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize, [Optional] uint* pcbBlobSize);
		unsafe void GetAllocatedBlob(Guid* guidKey, byte** ppBuf, out uint pcbSize);
		unsafe void GetUnknown(Guid* guidKey, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);
		unsafe void SetItem(Guid* guidKey, in PROPVARIANT Value);
		unsafe void DeleteItem(Guid* guidKey);
		void DeleteAllItems();
		unsafe void SetUINT32(Guid* guidKey, uint unValue);
		unsafe void SetUINT64(Guid* guidKey, ulong unValue);
		unsafe void SetDouble(Guid* guidKey, double fValue);
		unsafe void SetGUID(Guid* guidKey, Guid* guidValue);
		unsafe void SetString(Guid* guidKey, PCWSTR wszValue);
		unsafe void SetBlob(Guid* guidKey, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] byte[] pBuf, uint cbBufSize);
		unsafe void SetUnknown(Guid* guidKey, [MarshalAs(UnmanagedType.IUnknown)] object pUnknown);
		void LockStore();
		void UnlockStore();
		void GetCount(out uint pcItems);
		unsafe void GetItemByIndex(uint unIndex, Guid* pguidKey, [Optional] PROPVARIANT_unmanaged* pValue);
		void CopyAllItems(IMFAttributes pDest);
		/// <summary>
		/// Node-specific slots begin here, after every redeclared attribute slot.
		/// </summary>
		void SetObject([MarshalAs(UnmanagedType.IUnknown)] object pObject);
		void GetObject([MarshalAs(UnmanagedType.IUnknown)] out object ppObject);
		unsafe void GetNodeType(MF_TOPOLOGY_TYPE* pType);
		void GetTopoNodeID(out ulong pID);
		void SetTopoNodeID(ulong ullTopoID);
		void GetInputCount(out uint pcInputs);
		void GetOutputCount(out uint pcOutputs);
		/// <summary>
		/// Links an output stream of this node to an input stream of another node: ConnectOutput(0,
		/// next, 1) joins this node's output 0 to input 1 of next.
		/// </summary>
		void ConnectOutput(uint dwOutputIndex, IMFTopologyNode pDownstreamNode, uint dwInputIndexOnDownstreamNode);
		void DisconnectOutput(uint dwOutputIndex);
		/// <summary>
		/// Returns both the upstream node and which of its outputs feeds the given input.
		/// </summary>
		void GetInput(uint dwInputIndex, out IMFTopologyNode ppUpstreamNode, out uint pdwOutputIndexOnUpstreamNode);
		void GetOutput(uint dwOutputIndex, out IMFTopologyNode ppDownstreamNode, out uint pdwInputIndexOnDownstreamNode);
		void SetOutputPrefType(uint dwOutputIndex, IMFMediaType pType);
		void GetOutputPrefType(uint dwOutputIndex, out IMFMediaType ppType);
		void SetInputPrefType(uint dwInputIndex, IMFMediaType pType);
		void GetInputPrefType(uint dwInputIndex, out IMFMediaType ppType);
		void CloneFrom(IMFTopologyNode pNode);
	}
	/// <summary>
	/// Applies attribute changes to the topology node identified by TopoId.
	/// </summary>
	[ComImport, Guid("676AA6DD-238A-410D-BB99-65668D01605A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTopologyNodeAttributeEditor
	{
		/// <summary>
		/// cUpdates gives how many structures pUpdates points to, so the two must agree.
		/// </summary>
		unsafe void UpdateNodeAttributes(ulong TopoId, uint cUpdates, MFTOPONODE_ATTRIBUTE_UPDATE* pUpdates);
	}
	[ComImport, Guid("FA993889-4383-415A-A930-DD472A8CF6F7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTopologyServiceLookup
	{
		/// <summary>
		/// pnObjects is passed by ref, so the callee can both read the caller's value and overwrite
		/// it. ppvObjects receives raw interface pointers, not managed objects.
		/// </summary>
		unsafe void LookupService(MF_SERVICE_LOOKUP_TYPE Type, uint dwIndex, Guid* guidService, Guid* riid, void** ppvObjects, ref uint pnObjects);
	}
	/// <summary>
	/// InitServicePointers receives the lookup object, and ReleaseServicePointers is the matching
	/// call that ends that use.
	/// </summary>
	[ComImport, Guid("FA99388A-4383-415A-A930-DD472A8CF6F7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTopologyServiceLookupClient
	{
		void InitServicePointers(IMFTopologyServiceLookup pLookup);
		void ReleaseServicePointers();
	}
	/// <summary>
	/// Lets a sample be given an allocator callback, along with a state object passed as IUnknown.
	/// </summary>
	[ComImport, Guid("245BF8E9-0755-40F7-88A5-AE0F18D55E17"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000"), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public interface IMFTrackedSample
	{
		void SetAllocator(IMFAsyncCallback pSampleAllocator, [MarshalAs(UnmanagedType.IUnknown)] object pUnkState);
	}
}
