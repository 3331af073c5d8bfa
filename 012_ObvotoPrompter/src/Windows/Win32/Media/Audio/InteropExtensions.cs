/*
 * Pairs raw-pointer COM methods of the audio capture and audio client interfaces with extension
 * overloads that take out and in parameters instead, pinning each caller variable with fixed and
 * passing its address. Overloads that leave out optional outputs pass null pointers in their
 * place. SetEventHandle holds a reference on the SafeHandle across the native call. GetService
 * looks up an interface ID from its type argument, converts the returned pointer to a managed
 * object, then releases the raw pointer.
 */
namespace Windows.Win32.Media.Audio
{
	/// <summary>Flags GetBuffer reports for a packet (audioclient.h).</summary>
	[global::System.Flags]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	internal enum _AUDCLNT_BUFFERFLAGS
	{
		/// <summary>
		/// Each value is a separate bit, so a pdwFlags of 3 means DATA_DISCONTINUITY and SILENT
		/// together; test a flag with a bitwise AND, not equality.
		/// </summary>
		AUDCLNT_BUFFERFLAGS_DATA_DISCONTINUITY = 1,
		AUDCLNT_BUFFERFLAGS_SILENT = 2,
		AUDCLNT_BUFFERFLAGS_TIMESTAMP_ERROR = 4,
	}

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	internal static class Media_Audio_IAudioCaptureClient_Extensions
	{
		internal static unsafe void GetBuffer(this global::Windows.Win32.Media.Audio.IAudioCaptureClient @this, out byte* ppData, out uint pNumFramesToRead, out uint pdwFlags, out ulong pu64DevicePosition, out ulong pu64QPCPosition)
		{
			// An out argument may refer to a heap field, so fixed pins each target and the native
			// call writes through addresses that cannot move.
			fixed (ulong* pu64QPCPosition2 = &pu64QPCPosition)
			fixed (ulong* pu64DevicePosition2 = &pu64DevicePosition)
			fixed (byte** ppData2 = &ppData)
			{
				@this.GetBuffer(ppData2, out pNumFramesToRead, out pdwFlags, pu64DevicePosition2, pu64QPCPosition2);
			}
		}

		internal static unsafe void GetBuffer(this global::Windows.Win32.Media.Audio.IAudioCaptureClient @this, out byte* ppData, out uint pNumFramesToRead, out uint pdwFlags)
		{
			fixed (byte** ppData2 = &ppData)
			{
				// Null is passed for both position pointers, so this overload gives back only the
				// data pointer, the frame count and the flags.
				@this.GetBuffer(ppData2, out pNumFramesToRead, out pdwFlags, (ulong*)global::System.IntPtr.Zero, (ulong*)global::System.IntPtr.Zero);
			}
		}
	}

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	internal static class Media_Audio_IAudioClient2_Extensions
	{
		internal static unsafe global::Windows.Win32.Foundation.HRESULT IsFormatSupported(
			this global::Windows.Win32.Media.Audio.IAudioClient2 @this,
			global::Windows.Win32.Media.Audio.AUDCLNT_SHAREMODE ShareMode,
			in global::Windows.Win32.Media.Audio.WAVEFORMATEX pFormat,
			out global::Windows.Win32.Media.Audio.WAVEFORMATEX* ppClosestMatch)
		{
			fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX** ppClosestMatch2 = &ppClosestMatch)
			fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX* pFormat2 = &pFormat)
			{
				// The native HRESULT is returned as is, so the caller must read it; ppClosestMatch
				// receives whatever pointer the native method writes, and nothing here frees it.
				return @this.IsFormatSupported(ShareMode, pFormat2, ppClosestMatch2);
			}
		}

		/// <summary>
		/// The attribute gives this overload precedence during overload resolution when another
		/// candidate would also apply.
		/// </summary>
		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe global::Windows.Win32.Foundation.HRESULT IsFormatSupported(
			this global::Windows.Win32.Media.Audio.IAudioClient2 @this,
			global::Windows.Win32.Media.Audio.AUDCLNT_SHAREMODE ShareMode,
			in global::Windows.Win32.Media.Audio.WAVEFORMATEX pFormat)
		{
			fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX* pFormat2 = &pFormat)
			{
				// A null WAVEFORMATEX** tells the native method there is nowhere to put a closest
				// match, so only the HRESULT comes back.
				return @this.IsFormatSupported(ShareMode, pFormat2, ppClosestMatch: default(global::Windows.Win32.Media.Audio.WAVEFORMATEX**));
			}
		}

		internal static unsafe void GetMixFormat(this global::Windows.Win32.Media.Audio.IAudioClient2 @this, out global::Windows.Win32.Media.Audio.WAVEFORMATEX* ppDeviceFormat)
		{
			fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX** ppDeviceFormat2 = &ppDeviceFormat)
			{
				// The pointer written to ppDeviceFormat comes from native code; this wrapper
				// neither copies nor frees the structure it points to.
				@this.GetMixFormat(ppDeviceFormat2);
			}
		}

		internal static unsafe void GetDevicePeriod(
			this global::Windows.Win32.Media.Audio.IAudioClient2 @this,
			out long phnsDefaultDevicePeriod,
			out long phnsMinimumDevicePeriod)
		{
			// Pin order does not matter here; the call passes the default period first and the
			// minimum second, in the native parameter order.
			fixed (long* phnsMinimumDevicePeriod2 = &phnsMinimumDevicePeriod)
			fixed (long* phnsDefaultDevicePeriod2 = &phnsDefaultDevicePeriod)
			{
				@this.GetDevicePeriod(phnsDefaultDevicePeriod2, phnsMinimumDevicePeriod2);
			}
		}

		internal static unsafe void GetDevicePeriod(this global::Windows.Win32.Media.Audio.IAudioClient2 @this)
		{
			// Both outputs are null, so no period values are returned from this overload.
			@this.GetDevicePeriod(phnsDefaultDevicePeriod: (long*)global::System.IntPtr.Zero, phnsMinimumDevicePeriod: (long*)global::System.IntPtr.Zero);
		}

		internal static void SetEventHandle(this global::Windows.Win32.Media.Audio.IAudioClient2 @this, global::System.Runtime.InteropServices.SafeHandle eventHandle)
		{
			// The flag records whether DangerousAddRef actually added a count, so the finally
			// block releases only a count that was taken, including when the native call throws.
			bool eventHandleAddRef = false;
			try
			{
				global::Windows.Win32.Foundation.HANDLE __eventHandle;
				if (eventHandle is not null)
				{
					// Holding the reference stops another thread from closing the event handle
					// while the native method is using its raw value.
					eventHandle.DangerousAddRef(ref eventHandleAddRef);
					__eventHandle = (global::Windows.Win32.Foundation.HANDLE)eventHandle.DangerousGetHandle();
				}
				else
				{
					// For null the flag is still false, so the finally block skips
					// DangerousRelease and the ArgumentNullException propagates.
					throw new global::System.ArgumentNullException(nameof(eventHandle));
				}

				@this.SetEventHandle(__eventHandle);
			}
			finally
			{
				if (eventHandleAddRef)
				{
					eventHandle.DangerousRelease();
				}
			}
		}

		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe void GetService<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.Audio.IAudioClient2 @this, out T ppv)
			where T : class
		{
			void* ppvLocal = null;
			try
			{
				// The interface ID comes from the type argument T, so the caller picks the service
				// by the type of its out variable.
				global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
				@this.GetService(&riid, out ppvLocal);
				ppv = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvLocal);
			}
			finally
			{
				// This runs even when the conversion or the cast to T throws, so the raw reference
				// GetService returned is always dropped; it is skipped if GetService left the
				// pointer null.
				if (ppvLocal != default(void*))
				{
					global::System.Runtime.InteropServices.Marshal.Release(new global::System.IntPtr(ppvLocal));
				}
			}
		}

		internal static unsafe void IsOffloadCapable(
			this global::Windows.Win32.Media.Audio.IAudioClient2 @this,
			global::Windows.Win32.Media.Audio.AUDIO_STREAM_CATEGORY Category,
			out global::Windows.Win32.Foundation.BOOL pbOffloadCapable)
		{
			// BOOL is an int-sized Win32 value, not a C# bool, so the caller must compare it or
			// convert it explicitly.
			fixed (global::Windows.Win32.Foundation.BOOL* pbOffloadCapable2 = &pbOffloadCapable)
			{
				@this.IsOffloadCapable(Category, pbOffloadCapable2);
			}
		}

		internal static unsafe void SetClientProperties(
			this global::Windows.Win32.Media.Audio.IAudioClient2 @this,
			in global::Windows.Win32.Media.Audio.AudioClientProperties pProperties)
		{
			// The in parameter arrives by reference, and fixed turns that reference into the
			// stable pointer the native method takes.
			fixed (global::Windows.Win32.Media.Audio.AudioClientProperties* pProperties2 = &pProperties)
			{
				@this.SetClientProperties(pProperties2);
			}
		}

		internal static unsafe void GetBufferSizeLimits(
			this global::Windows.Win32.Media.Audio.IAudioClient2 @this,
			in global::Windows.Win32.Media.Audio.WAVEFORMATEX pFormat,
			global::Windows.Win32.Foundation.BOOL bEventDriven,
			out long phnsMinBufferDuration,
			out long phnsMaxBufferDuration)
		{
			fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX* pFormat2 = &pFormat)
			{
				// The inner method already takes out longs for both durations, so only the format
				// structure needs pinning.
				@this.GetBufferSizeLimits(pFormat2, bEventDriven, out phnsMinBufferDuration, out phnsMaxBufferDuration);
			}
		}
	}

	/// <summary>
	/// Carries the same wrappers as the IAudioClient2 class, minus IsOffloadCapable,
	/// SetClientProperties and GetBufferSizeLimits, so a change to one copy usually needs the same
	/// change in the other.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	internal static class Media_Audio_IAudioClient_Extensions
	{
		internal static unsafe global::Windows.Win32.Foundation.HRESULT IsFormatSupported(
			this global::Windows.Win32.Media.Audio.IAudioClient @this,
			global::Windows.Win32.Media.Audio.AUDCLNT_SHAREMODE ShareMode,
			in global::Windows.Win32.Media.Audio.WAVEFORMATEX pFormat,
			out global::Windows.Win32.Media.Audio.WAVEFORMATEX* ppClosestMatch)
		{
			fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX** ppClosestMatch2 = &ppClosestMatch)
			fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX* pFormat2 = &pFormat)
			{
				// As in the IAudioClient2 version, the HRESULT is handed back unchecked and the
				// closest-match pointer is left for the caller to handle.
				return @this.IsFormatSupported(ShareMode, pFormat2, ppClosestMatch2);
			}
		}

		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe global::Windows.Win32.Foundation.HRESULT IsFormatSupported(
			this global::Windows.Win32.Media.Audio.IAudioClient @this,
			global::Windows.Win32.Media.Audio.AUDCLNT_SHAREMODE ShareMode,
			in global::Windows.Win32.Media.Audio.WAVEFORMATEX pFormat)
		{
			fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX* pFormat2 = &pFormat)
			{
				// Passing null here means no closest-match structure is returned.
				return @this.IsFormatSupported(ShareMode, pFormat2, ppClosestMatch: default(global::Windows.Win32.Media.Audio.WAVEFORMATEX**));
			}
		}

		internal static unsafe void GetMixFormat(this global::Windows.Win32.Media.Audio.IAudioClient @this, out global::Windows.Win32.Media.Audio.WAVEFORMATEX* ppDeviceFormat)
		{
			fixed (global::Windows.Win32.Media.Audio.WAVEFORMATEX** ppDeviceFormat2 = &ppDeviceFormat)
			{
				@this.GetMixFormat(ppDeviceFormat2);
			}
		}

		internal static unsafe void GetDevicePeriod(
			this global::Windows.Win32.Media.Audio.IAudioClient @this,
			out long phnsDefaultDevicePeriod,
			out long phnsMinimumDevicePeriod)
		{
			fixed (long* phnsMinimumDevicePeriod2 = &phnsMinimumDevicePeriod)
			fixed (long* phnsDefaultDevicePeriod2 = &phnsDefaultDevicePeriod)
			{
				@this.GetDevicePeriod(phnsDefaultDevicePeriod2, phnsMinimumDevicePeriod2);
			}
		}

		internal static unsafe void GetDevicePeriod(this global::Windows.Win32.Media.Audio.IAudioClient @this)
		{
			// Null for both pointers means neither period is written back.
			@this.GetDevicePeriod(phnsDefaultDevicePeriod: (long*)global::System.IntPtr.Zero, phnsMinimumDevicePeriod: (long*)global::System.IntPtr.Zero);
		}

		internal static void SetEventHandle(this global::Windows.Win32.Media.Audio.IAudioClient @this, global::System.Runtime.InteropServices.SafeHandle eventHandle)
		{
			bool eventHandleAddRef = false;
			try
			{
				global::Windows.Win32.Foundation.HANDLE __eventHandle;
				if (eventHandle is not null)
				{
					// The reference is held across the native call and released in the finally
					// block only if it was added.
					eventHandle.DangerousAddRef(ref eventHandleAddRef);
					__eventHandle = (global::Windows.Win32.Foundation.HANDLE)eventHandle.DangerousGetHandle();
				}
				else
				{
					throw new global::System.ArgumentNullException(nameof(eventHandle));
				}

				@this.SetEventHandle(__eventHandle);
			}
			finally
			{
				if (eventHandleAddRef)
				{
					eventHandle.DangerousRelease();
				}
			}
		}

		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe void GetService<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields)] T>(this global::Windows.Win32.Media.Audio.IAudioClient @this, out T ppv)
			where T : class
		{
			void* ppvLocal = null;
			try
			{
				global::System.Guid riid = ComOrWinRTObjectMarshaller.GetIID<T>();
				@this.GetService(&riid, out ppvLocal);
				// If ConvertToManaged or the cast throws, ppv is never assigned, but the finally
				// block still releases the raw pointer.
				ppv = (T)ComOrWinRTObjectMarshaller.ConvertToManaged((nint)ppvLocal);
			}
			finally
			{
				if (ppvLocal != default(void*))
				{
					global::System.Runtime.InteropServices.Marshal.Release(new global::System.IntPtr(ppvLocal));
				}
			}
		}
	}
}
