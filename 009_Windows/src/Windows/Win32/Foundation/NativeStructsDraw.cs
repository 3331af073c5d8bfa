using System.CodeDom.Compiler;
using System.Drawing;

#pragma warning disable CS0169, CS0649
namespace Windows.Win32.Graphics.Dxgi
{
	#region DXGI Structs
	[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public struct DXGI_ADAPTER_DESC1
	{
		public __char_128 Description;
		public uint VendorId;
		public uint DeviceId;
		public uint SubSysId;
		public uint Revision;
		public nuint DedicatedVideoMemory;
		public nuint DedicatedSystemMemory;
		public nuint SharedSystemMemory;
		public Windows.Win32.Foundation.LUID AdapterLuid;
		private DXGI_ADAPTER_FLAG _Flags;

		public unsafe DXGI_ADAPTER_FLAG Flags
		{
			get => this._Flags;
			set => this._Flags = value;
		}
	}

	[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public struct DXGI_SWAP_CHAIN_DESC1
	{
		public uint Width;
		public uint Height;
		public Windows.Win32.Graphics.Dxgi.Common.DXGI_FORMAT Format;
		public Windows.Win32.Foundation.BOOL Stereo;
		public Windows.Win32.Graphics.Dxgi.Common.DXGI_SAMPLE_DESC SampleDesc;
		public DXGI_USAGE BufferUsage;
		public uint BufferCount;
		public DXGI_SCALING Scaling;
		public DXGI_SWAP_EFFECT SwapEffect;
		public Windows.Win32.Graphics.Dxgi.Common.DXGI_ALPHA_MODE AlphaMode;
		private DXGI_SWAP_CHAIN_FLAG _Flags;

		public unsafe DXGI_SWAP_CHAIN_FLAG Flags
		{
			get => this._Flags;
			set => this._Flags = value;
		}
	}

	[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	public struct DXGI_SWAP_CHAIN_DESC
	{
		public Windows.Win32.Graphics.Dxgi.Common.DXGI_MODE_DESC BufferDesc;
		public Windows.Win32.Graphics.Dxgi.Common.DXGI_SAMPLE_DESC SampleDesc;
		public DXGI_USAGE BufferUsage;
		public uint BufferCount;
		public Windows.Win32.Foundation.HWND OutputWindow;
		public Windows.Win32.Foundation.BOOL Windowed;
		public DXGI_SWAP_EFFECT SwapEffect;
		private DXGI_SWAP_CHAIN_FLAG _Flags;

		public unsafe DXGI_SWAP_CHAIN_FLAG Flags
		{
			get => this._Flags;
			set => this._Flags = value;
		}
	}
	#endregion
}
