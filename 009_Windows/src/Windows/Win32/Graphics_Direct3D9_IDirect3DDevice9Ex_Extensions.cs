using System.CodeDom.Compiler;
using System.Drawing;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Direct3D9;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32;

/// <content>
/// Convenience wrappers for C# lacking language support for method overloading by pointer and value.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public static class Graphics_Direct3D9_IDirect3DDevice9Ex_Extensions
{
	public static unsafe void GetDeviceCaps(this IDirect3DDevice9Ex @this, ref Windows.Win32.Graphics.Direct3D9.D3DCAPS9 pCaps)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DCAPS9* pCapsLocal = &pCaps)
		{
			@this.GetDeviceCaps(pCapsLocal);
		}
	}

	public static unsafe void GetDisplayMode(this IDirect3DDevice9Ex @this, uint iSwapChain, ref Windows.Win32.Graphics.Direct3D9.D3DDISPLAYMODE pMode)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DDISPLAYMODE* pModeLocal = &pMode)
		{
			@this.GetDisplayMode(iSwapChain, pModeLocal);
		}
	}

	public static unsafe void GetCreationParameters(this IDirect3DDevice9Ex @this, ref Windows.Win32.Graphics.Direct3D9.D3DDEVICE_CREATION_PARAMETERS pParameters)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DDEVICE_CREATION_PARAMETERS* pParametersLocal = &pParameters)
		{
			@this.GetCreationParameters(pParametersLocal);
		}
	}

	public static unsafe void CreateAdditionalSwapChain(this IDirect3DDevice9Ex @this, ref Windows.Win32.Graphics.Direct3D9.D3DPRESENT_PARAMETERS pPresentationParameters, out Windows.Win32.Graphics.Direct3D9.IDirect3DSwapChain9 pSwapChain)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DPRESENT_PARAMETERS* pPresentationParametersLocal = &pPresentationParameters)
		{
			@this.CreateAdditionalSwapChain(pPresentationParametersLocal, out pSwapChain);
		}
	}

	public static unsafe void Reset(this IDirect3DDevice9Ex @this, ref Windows.Win32.Graphics.Direct3D9.D3DPRESENT_PARAMETERS pPresentationParameters)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DPRESENT_PARAMETERS* pPresentationParametersLocal = &pPresentationParameters)
		{
			@this.Reset(pPresentationParametersLocal);
		}
	}

	public static unsafe void Present(this IDirect3DDevice9Ex @this, in Windows.Win32.Foundation.RECT pSourceRect, in Windows.Win32.Foundation.RECT pDestRect, Windows.Win32.Foundation.HWND hDestWindowOverride, RGNDATA* pDirtyRegion)
	{
		fixed (Windows.Win32.Foundation.RECT* pDestRectLocal = &pDestRect)
		fixed (Windows.Win32.Foundation.RECT* pSourceRectLocal = &pSourceRect)
		{
			@this.Present(pSourceRectLocal, pDestRectLocal, hDestWindowOverride, pDirtyRegion);
		}
	}

	public static unsafe void GetRasterStatus(this IDirect3DDevice9Ex @this, uint iSwapChain, ref Windows.Win32.Graphics.Direct3D9.D3DRASTER_STATUS pRasterStatus)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DRASTER_STATUS* pRasterStatusLocal = &pRasterStatus)
		{
			@this.GetRasterStatus(iSwapChain, pRasterStatusLocal);
		}
	}

	public static unsafe void SetGammaRamp(this IDirect3DDevice9Ex @this, uint iSwapChain, uint Flags, in Windows.Win32.Graphics.Direct3D9.D3DGAMMARAMP pRamp)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DGAMMARAMP* pRampLocal = &pRamp)
		{
			@this.SetGammaRamp(iSwapChain, Flags, pRampLocal);
		}
	}

	public static unsafe void GetGammaRamp(this IDirect3DDevice9Ex @this, uint iSwapChain, ref Windows.Win32.Graphics.Direct3D9.D3DGAMMARAMP pRamp)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DGAMMARAMP* pRampLocal = &pRamp)
		{
			@this.GetGammaRamp(iSwapChain, pRampLocal);
		}
	}

	public static unsafe void CreateTexture(this IDirect3DDevice9Ex @this, uint Width, uint Height, uint Levels, uint Usage, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, out Windows.Win32.Graphics.Direct3D9.IDirect3DTexture9 ppTexture, ref Windows.Win32.Foundation.HANDLE pSharedHandle)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateTexture(Width, Height, Levels, Usage, Format, Pool, out ppTexture, pSharedHandleLocal);
		}
	}

	public static unsafe void CreateVolumeTexture(this IDirect3DDevice9Ex @this, uint Width, uint Height, uint Depth, uint Levels, uint Usage, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, out Windows.Win32.Graphics.Direct3D9.IDirect3DVolumeTexture9 ppVolumeTexture, ref Windows.Win32.Foundation.HANDLE pSharedHandle)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateVolumeTexture(Width, Height, Depth, Levels, Usage, Format, Pool, out ppVolumeTexture, pSharedHandleLocal);
		}
	}

	public static unsafe void CreateCubeTexture(this IDirect3DDevice9Ex @this, uint EdgeLength, uint Levels, uint Usage, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, out Windows.Win32.Graphics.Direct3D9.IDirect3DCubeTexture9 ppCubeTexture, ref Windows.Win32.Foundation.HANDLE pSharedHandle)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateCubeTexture(EdgeLength, Levels, Usage, Format, Pool, out ppCubeTexture, pSharedHandleLocal);
		}
	}

	public static unsafe void CreateVertexBuffer(this IDirect3DDevice9Ex @this, uint Length, uint Usage, uint FVF, Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, out Windows.Win32.Graphics.Direct3D9.IDirect3DVertexBuffer9 ppVertexBuffer, ref Windows.Win32.Foundation.HANDLE pSharedHandle)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateVertexBuffer(Length, Usage, FVF, Pool, out ppVertexBuffer, pSharedHandleLocal);
		}
	}

	public static unsafe void CreateIndexBuffer(this IDirect3DDevice9Ex @this, uint Length, uint Usage, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, out Windows.Win32.Graphics.Direct3D9.IDirect3DIndexBuffer9 ppIndexBuffer, ref Windows.Win32.Foundation.HANDLE pSharedHandle)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateIndexBuffer(Length, Usage, Format, Pool, out ppIndexBuffer, pSharedHandleLocal);
		}
	}

	public static unsafe void CreateRenderTarget(this IDirect3DDevice9Ex @this, uint Width, uint Height, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DMULTISAMPLE_TYPE MultiSample, uint MultisampleQuality, Windows.Win32.Foundation.BOOL Lockable, out Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface, ref Windows.Win32.Foundation.HANDLE pSharedHandle)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateRenderTarget(Width, Height, Format, MultiSample, MultisampleQuality, Lockable, out ppSurface, pSharedHandleLocal);
		}
	}

	public static unsafe void CreateDepthStencilSurface(this IDirect3DDevice9Ex @this, uint Width, uint Height, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DMULTISAMPLE_TYPE MultiSample, uint MultisampleQuality, Windows.Win32.Foundation.BOOL Discard, out Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface, ref Windows.Win32.Foundation.HANDLE pSharedHandle)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateDepthStencilSurface(Width, Height, Format, MultiSample, MultisampleQuality, Discard, out ppSurface, pSharedHandleLocal);
		}
	}

	public static unsafe void UpdateSurface(this IDirect3DDevice9Ex @this, Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pSourceSurface, in Windows.Win32.Foundation.RECT pSourceRect, Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pDestinationSurface, in Point pDestPoint)
	{
		fixed (Point* pDestPointLocal = &pDestPoint)
		fixed (Windows.Win32.Foundation.RECT* pSourceRectLocal = &pSourceRect)
		{
			@this.UpdateSurface(pSourceSurface, pSourceRectLocal, pDestinationSurface, pDestPointLocal);
		}
	}

	public static unsafe void StretchRect(this IDirect3DDevice9Ex @this, Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pSourceSurface, in Windows.Win32.Foundation.RECT pSourceRect, Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pDestSurface, in Windows.Win32.Foundation.RECT pDestRect, Windows.Win32.Graphics.Direct3D9.D3DTEXTUREFILTERTYPE Filter)
	{
		fixed (Windows.Win32.Foundation.RECT* pDestRectLocal = &pDestRect)
		fixed (Windows.Win32.Foundation.RECT* pSourceRectLocal = &pSourceRect)
		{
			@this.StretchRect(pSourceSurface, pSourceRectLocal, pDestSurface, pDestRectLocal, Filter);
		}
	}

	public static unsafe void ColorFill(this IDirect3DDevice9Ex @this, Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 pSurface, in Windows.Win32.Foundation.RECT pRect, uint color)
	{
		fixed (Windows.Win32.Foundation.RECT* pRectLocal = &pRect)
		{
			@this.ColorFill(pSurface, pRectLocal, color);
		}
	}

	public static unsafe void CreateOffscreenPlainSurface(this IDirect3DDevice9Ex @this, uint Width, uint Height, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, out Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface, ref Windows.Win32.Foundation.HANDLE pSharedHandle)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateOffscreenPlainSurface(Width, Height, Format, Pool, out ppSurface, pSharedHandleLocal);
		}
	}

	public static unsafe void Clear(this IDirect3DDevice9Ex @this, uint Count, in Windows.Win32.Graphics.Direct3D9.D3DRECT pRects, uint Flags, uint Color, float Z, uint Stencil)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DRECT* pRectsLocal = &pRects)
		{
			@this.Clear(Count, pRectsLocal, Flags, Color, Z, Stencil);
		}
	}

	public static unsafe void SetTransform(this IDirect3DDevice9Ex @this, Windows.Win32.Graphics.Direct3D9.D3DTRANSFORMSTATETYPE State, in Windows.Win32.Graphics.Direct3D.D3DMATRIX pMatrix)
	{
		fixed (Windows.Win32.Graphics.Direct3D.D3DMATRIX* pMatrixLocal = &pMatrix)
		{
			@this.SetTransform(State, pMatrixLocal);
		}
	}

	public static unsafe void GetTransform(this IDirect3DDevice9Ex @this, Windows.Win32.Graphics.Direct3D9.D3DTRANSFORMSTATETYPE State, ref Windows.Win32.Graphics.Direct3D.D3DMATRIX pMatrix)
	{
		fixed (Windows.Win32.Graphics.Direct3D.D3DMATRIX* pMatrixLocal = &pMatrix)
		{
			@this.GetTransform(State, pMatrixLocal);
		}
	}

	public static unsafe void MultiplyTransform(this IDirect3DDevice9Ex @this, Windows.Win32.Graphics.Direct3D9.D3DTRANSFORMSTATETYPE param0, in Windows.Win32.Graphics.Direct3D.D3DMATRIX param1)
	{
		fixed (Windows.Win32.Graphics.Direct3D.D3DMATRIX* param1Local = &param1)
		{
			@this.MultiplyTransform(param0, param1Local);
		}
	}

	public static unsafe void SetViewport(this IDirect3DDevice9Ex @this, in Windows.Win32.Graphics.Direct3D9.D3DVIEWPORT9 pViewport)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DVIEWPORT9* pViewportLocal = &pViewport)
		{
			@this.SetViewport(pViewportLocal);
		}
	}

	public static unsafe void GetViewport(this IDirect3DDevice9Ex @this, ref Windows.Win32.Graphics.Direct3D9.D3DVIEWPORT9 pViewport)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DVIEWPORT9* pViewportLocal = &pViewport)
		{
			@this.GetViewport(pViewportLocal);
		}
	}

	public static unsafe void SetMaterial(this IDirect3DDevice9Ex @this, in Windows.Win32.Graphics.Direct3D9.D3DMATERIAL9 pMaterial)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DMATERIAL9* pMaterialLocal = &pMaterial)
		{
			@this.SetMaterial(pMaterialLocal);
		}
	}

	public static unsafe void GetMaterial(this IDirect3DDevice9Ex @this, ref Windows.Win32.Graphics.Direct3D9.D3DMATERIAL9 pMaterial)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DMATERIAL9* pMaterialLocal = &pMaterial)
		{
			@this.GetMaterial(pMaterialLocal);
		}
	}

	public static unsafe void SetLight(this IDirect3DDevice9Ex @this, uint Index, in Windows.Win32.Graphics.Direct3D9.D3DLIGHT9 param1)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DLIGHT9* param1Local = &param1)
		{
			@this.SetLight(Index, param1Local);
		}
	}

	public static unsafe void GetLight(this IDirect3DDevice9Ex @this, uint Index, ref Windows.Win32.Graphics.Direct3D9.D3DLIGHT9 param1)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DLIGHT9* param1Local = &param1)
		{
			@this.GetLight(Index, param1Local);
		}
	}

	public static unsafe void GetLightEnable(this IDirect3DDevice9Ex @this, uint Index, ref Windows.Win32.Foundation.BOOL pEnable)
	{
		fixed (Windows.Win32.Foundation.BOOL* pEnableLocal = &pEnable)
		{
			@this.GetLightEnable(Index, pEnableLocal);
		}
	}

	public static unsafe void SetClipStatus(this IDirect3DDevice9Ex @this, in Windows.Win32.Graphics.Direct3D9.D3DCLIPSTATUS9 pClipStatus)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DCLIPSTATUS9* pClipStatusLocal = &pClipStatus)
		{
			@this.SetClipStatus(pClipStatusLocal);
		}
	}

	public static unsafe void GetClipStatus(this IDirect3DDevice9Ex @this, ref Windows.Win32.Graphics.Direct3D9.D3DCLIPSTATUS9 pClipStatus)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DCLIPSTATUS9* pClipStatusLocal = &pClipStatus)
		{
			@this.GetClipStatus(pClipStatusLocal);
		}
	}

	public static unsafe void SetPaletteEntries(this IDirect3DDevice9Ex @this, uint PaletteNumber, in PALETTEENTRY pEntries)
	{
		fixed (PALETTEENTRY* pEntriesLocal = &pEntries)
		{
			@this.SetPaletteEntries(PaletteNumber, pEntriesLocal);
		}
	}

	public static unsafe void GetPaletteEntries(this IDirect3DDevice9Ex @this, uint PaletteNumber, ref PALETTEENTRY pEntries)
	{
		fixed (PALETTEENTRY* pEntriesLocal = &pEntries)
		{
			@this.GetPaletteEntries(PaletteNumber, pEntriesLocal);
		}
	}

	public static unsafe void SetScissorRect(this IDirect3DDevice9Ex @this, in Windows.Win32.Foundation.RECT pRect)
	{
		fixed (Windows.Win32.Foundation.RECT* pRectLocal = &pRect)
		{
			@this.SetScissorRect(pRectLocal);
		}
	}

	public static unsafe void GetScissorRect(this IDirect3DDevice9Ex @this, ref Windows.Win32.Foundation.RECT pRect)
	{
		fixed (Windows.Win32.Foundation.RECT* pRectLocal = &pRect)
		{
			@this.GetScissorRect(pRectLocal);
		}
	}

	public static unsafe void CreateVertexDeclaration(this IDirect3DDevice9Ex @this, in Windows.Win32.Graphics.Direct3D9.D3DVERTEXELEMENT9 pVertexElements, out Windows.Win32.Graphics.Direct3D9.IDirect3DVertexDeclaration9 ppDecl)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DVERTEXELEMENT9* pVertexElementsLocal = &pVertexElements)
		{
			@this.CreateVertexDeclaration(pVertexElementsLocal, out ppDecl);
		}
	}

	public static unsafe void SetVertexShaderConstantB(this IDirect3DDevice9Ex @this, uint StartRegister, in Windows.Win32.Foundation.BOOL pConstantData, uint BoolCount)
	{
		fixed (Windows.Win32.Foundation.BOOL* pConstantDataLocal = &pConstantData)
		{
			@this.SetVertexShaderConstantB(StartRegister, pConstantDataLocal, BoolCount);
		}
	}

	public static unsafe void GetVertexShaderConstantB(this IDirect3DDevice9Ex @this, uint StartRegister, ref Windows.Win32.Foundation.BOOL pConstantData, uint BoolCount)
	{
		fixed (Windows.Win32.Foundation.BOOL* pConstantDataLocal = &pConstantData)
		{
			@this.GetVertexShaderConstantB(StartRegister, pConstantDataLocal, BoolCount);
		}
	}

	public static unsafe void SetPixelShaderConstantB(this IDirect3DDevice9Ex @this, uint StartRegister, in Windows.Win32.Foundation.BOOL pConstantData, uint BoolCount)
	{
		fixed (Windows.Win32.Foundation.BOOL* pConstantDataLocal = &pConstantData)
		{
			@this.SetPixelShaderConstantB(StartRegister, pConstantDataLocal, BoolCount);
		}
	}

	public static unsafe void GetPixelShaderConstantB(this IDirect3DDevice9Ex @this, uint StartRegister, ref Windows.Win32.Foundation.BOOL pConstantData, uint BoolCount)
	{
		fixed (Windows.Win32.Foundation.BOOL* pConstantDataLocal = &pConstantData)
		{
			@this.GetPixelShaderConstantB(StartRegister, pConstantDataLocal, BoolCount);
		}
	}

	public static unsafe void DrawRectPatch(this IDirect3DDevice9Ex @this, uint Handle, in float pNumSegs, in Windows.Win32.Graphics.Direct3D9.D3DRECTPATCH_INFO pRectPatchInfo)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DRECTPATCH_INFO* pRectPatchInfoLocal = &pRectPatchInfo)
		{
			@this.DrawRectPatch(Handle, pNumSegs, pRectPatchInfoLocal);
		}
	}

	public static unsafe void DrawTriPatch(this IDirect3DDevice9Ex @this, uint Handle, in float pNumSegs, in Windows.Win32.Graphics.Direct3D9.D3DTRIPATCH_INFO pTriPatchInfo)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DTRIPATCH_INFO* pTriPatchInfoLocal = &pTriPatchInfo)
		{
			@this.DrawTriPatch(Handle, pNumSegs, pTriPatchInfoLocal);
		}
	}

	public static unsafe void PresentEx(this IDirect3DDevice9Ex @this, in Windows.Win32.Foundation.RECT pSourceRect, in Windows.Win32.Foundation.RECT pDestRect, Windows.Win32.Foundation.HWND hDestWindowOverride, RGNDATA* pDirtyRegion, uint dwFlags)
	{
		fixed (Windows.Win32.Foundation.RECT* pDestRectLocal = &pDestRect)
		fixed (Windows.Win32.Foundation.RECT* pSourceRectLocal = &pSourceRect)
		{
			@this.PresentEx(pSourceRectLocal, pDestRectLocal, hDestWindowOverride, pDirtyRegion, dwFlags);
		}
	}

	public static unsafe void CreateRenderTargetEx(this IDirect3DDevice9Ex @this, uint Width, uint Height, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DMULTISAMPLE_TYPE MultiSample, uint MultisampleQuality, Windows.Win32.Foundation.BOOL Lockable, out Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface, ref Windows.Win32.Foundation.HANDLE pSharedHandle, uint Usage)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateRenderTargetEx(Width, Height, Format, MultiSample, MultisampleQuality, Lockable, out ppSurface, pSharedHandleLocal, Usage);
		}
	}

	public static unsafe void CreateOffscreenPlainSurfaceEx(this IDirect3DDevice9Ex @this, uint Width, uint Height, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DPOOL Pool, out Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface, ref Windows.Win32.Foundation.HANDLE pSharedHandle, uint Usage)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateOffscreenPlainSurfaceEx(Width, Height, Format, Pool, out ppSurface, pSharedHandleLocal, Usage);
		}
	}

	public static unsafe void CreateDepthStencilSurfaceEx(this IDirect3DDevice9Ex @this, uint Width, uint Height, Windows.Win32.Graphics.Direct3D9.D3DFORMAT Format, Windows.Win32.Graphics.Direct3D9.D3DMULTISAMPLE_TYPE MultiSample, uint MultisampleQuality, Windows.Win32.Foundation.BOOL Discard, out Windows.Win32.Graphics.Direct3D9.IDirect3DSurface9 ppSurface, ref Windows.Win32.Foundation.HANDLE pSharedHandle, uint Usage)
	{
		fixed (Windows.Win32.Foundation.HANDLE* pSharedHandleLocal = &pSharedHandle)
		{
			@this.CreateDepthStencilSurfaceEx(Width, Height, Format, MultiSample, MultisampleQuality, Discard, out ppSurface, pSharedHandleLocal, Usage);
		}
	}

	public static unsafe void ResetEx(this IDirect3DDevice9Ex @this, ref Windows.Win32.Graphics.Direct3D9.D3DPRESENT_PARAMETERS pPresentationParameters, ref Windows.Win32.Graphics.Direct3D9.D3DDISPLAYMODEEX pFullscreenDisplayMode)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DDISPLAYMODEEX* pFullscreenDisplayModeLocal = &pFullscreenDisplayMode)
		fixed (Windows.Win32.Graphics.Direct3D9.D3DPRESENT_PARAMETERS* pPresentationParametersLocal = &pPresentationParameters)
		{
			@this.ResetEx(pPresentationParametersLocal, pFullscreenDisplayModeLocal);
		}
	}

	public static unsafe void GetDisplayModeEx(this IDirect3DDevice9Ex @this, uint iSwapChain, ref Windows.Win32.Graphics.Direct3D9.D3DDISPLAYMODEEX pMode, ref Windows.Win32.Graphics.Direct3D9.D3DDISPLAYROTATION pRotation)
	{
		fixed (Windows.Win32.Graphics.Direct3D9.D3DDISPLAYROTATION* pRotationLocal = &pRotation)
		fixed (Windows.Win32.Graphics.Direct3D9.D3DDISPLAYMODEEX* pModeLocal = &pMode)
		{
			@this.GetDisplayModeEx(iSwapChain, pModeLocal, pRotationLocal);
		}
	}
}
