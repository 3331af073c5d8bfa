using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Direct3D9;
using Windows.Win32.Graphics.Direct3D;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32.Graphics.Direct3D9;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("D0223B96-BF7A-43FD-92BD-A43B0D82B9EB")]
[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
public unsafe interface IDirect3DDevice9
{
    void TestCooperativeLevel();
    [PreserveSig]
    uint GetAvailableTextureMem();
    void EvictManagedResources();
    void GetDirect3D(out IDirect3D9 ppD3D9);
    void GetDeviceCaps(D3DCAPS9* pCaps);
    void GetDisplayMode(uint iSwapChain, D3DDISPLAYMODE* pMode);
    void GetCreationParameters(D3DDEVICE_CREATION_PARAMETERS* pParameters);
    void SetCursorProperties(uint XHotSpot, uint YHotSpot, IDirect3DSurface9 pCursorBitmap);
    [PreserveSig]
    void SetCursorPosition(int X, int Y, uint Flags);
    [PreserveSig]
    BOOL ShowCursor(BOOL bShow);
    void CreateAdditionalSwapChain(D3DPRESENT_PARAMETERS* pPresentationParameters, out IDirect3DSwapChain9 pSwapChain);
    void GetSwapChain(uint iSwapChain, out IDirect3DSwapChain9 pSwapChain);
    [PreserveSig]
    uint GetNumberOfSwapChains();
    void Reset(D3DPRESENT_PARAMETERS* pPresentationParameters);
    void Present(RECT* pSourceRect, RECT* pDestRect, HWND hDestWindowOverride, RGNDATA* pDirtyRegion);
    void GetBackBuffer(uint iSwapChain, uint iBackBuffer, D3DBACKBUFFER_TYPE Type, out IDirect3DSurface9 ppBackBuffer);
    void GetRasterStatus(uint iSwapChain, D3DRASTER_STATUS* pRasterStatus);
    void SetDialogBoxMode(BOOL bEnableDialogs);
    [PreserveSig]
    void SetGammaRamp(uint iSwapChain, uint Flags, D3DGAMMARAMP* pRamp);
    [PreserveSig]
    void GetGammaRamp(uint iSwapChain, D3DGAMMARAMP* pRamp);
    void CreateTexture(uint Width, uint Height, uint Levels, uint Usage, D3DFORMAT Format, D3DPOOL Pool, out IDirect3DTexture9 ppTexture, HANDLE* pSharedHandle);
    void CreateVolumeTexture(uint Width, uint Height, uint Depth, uint Levels, uint Usage, D3DFORMAT Format, D3DPOOL Pool, out IDirect3DVolumeTexture9 ppVolumeTexture, HANDLE* pSharedHandle);
    void CreateCubeTexture(uint EdgeLength, uint Levels, uint Usage, D3DFORMAT Format, D3DPOOL Pool, out IDirect3DCubeTexture9 ppCubeTexture, HANDLE* pSharedHandle);
    void CreateVertexBuffer(uint Length, uint Usage, uint FVF, D3DPOOL Pool, out IDirect3DVertexBuffer9 ppVertexBuffer, HANDLE* pSharedHandle);
    void CreateIndexBuffer(uint Length, uint Usage, D3DFORMAT Format, D3DPOOL Pool, out IDirect3DIndexBuffer9 ppIndexBuffer, HANDLE* pSharedHandle);
    void CreateRenderTarget(uint Width, uint Height, D3DFORMAT Format, D3DMULTISAMPLE_TYPE MultiSample, uint MultisampleQuality, BOOL Lockable, out IDirect3DSurface9 ppSurface, HANDLE* pSharedHandle);
    void CreateDepthStencilSurface(uint Width, uint Height, D3DFORMAT Format, D3DMULTISAMPLE_TYPE MultiSample, uint MultisampleQuality, BOOL Discard, out IDirect3DSurface9 ppSurface, HANDLE* pSharedHandle);
    void UpdateSurface(IDirect3DSurface9 pSourceSurface, RECT* pSourceRect, IDirect3DSurface9 pDestinationSurface, global::System.Drawing.Point* pDestPoint);
    void UpdateTexture(IDirect3DBaseTexture9 pSourceTexture, IDirect3DBaseTexture9 pDestinationTexture);
    void GetRenderTargetData(IDirect3DSurface9 pRenderTarget, IDirect3DSurface9 pDestSurface);
    void GetFrontBufferData(uint iSwapChain, IDirect3DSurface9 pDestSurface);
    void StretchRect(IDirect3DSurface9 pSourceSurface, RECT* pSourceRect, IDirect3DSurface9 pDestSurface, RECT* pDestRect, D3DTEXTUREFILTERTYPE Filter);
    void ColorFill(IDirect3DSurface9 pSurface, RECT* pRect, uint color);
    void CreateOffscreenPlainSurface(uint Width, uint Height, D3DFORMAT Format, D3DPOOL Pool, out IDirect3DSurface9 ppSurface, HANDLE* pSharedHandle);
    void SetRenderTarget(uint RenderTargetIndex, IDirect3DSurface9 pRenderTarget);
    void GetRenderTarget(uint RenderTargetIndex, out IDirect3DSurface9 ppRenderTarget);
    void SetDepthStencilSurface(IDirect3DSurface9 pNewZStencil);
    void GetDepthStencilSurface(out IDirect3DSurface9 ppZStencilSurface);
    void BeginScene();
    void EndScene();
    void Clear(uint Count, D3DRECT* pRects, uint Flags, uint Color, float Z, uint Stencil);
    void SetTransform(D3DTRANSFORMSTATETYPE State, D3DMATRIX* pMatrix);
    void GetTransform(D3DTRANSFORMSTATETYPE State, D3DMATRIX* pMatrix);
    void MultiplyTransform(D3DTRANSFORMSTATETYPE param0, D3DMATRIX* param1);
    void SetViewport(D3DVIEWPORT9* pViewport);
    void GetViewport(D3DVIEWPORT9* pViewport);
    void SetMaterial(D3DMATERIAL9* pMaterial);
    void GetMaterial(D3DMATERIAL9* pMaterial);
    void SetLight(uint Index, D3DLIGHT9* param1);
    void GetLight(uint Index, D3DLIGHT9* param1);
    void LightEnable(uint Index, BOOL Enable);
    void GetLightEnable(uint Index, BOOL* pEnable);
    void SetClipPlane(uint Index, in float pPlane);
    void GetClipPlane(uint Index, ref float pPlane);
    void SetRenderState(D3DRENDERSTATETYPE State, uint Value);
    void GetRenderState(D3DRENDERSTATETYPE State, ref uint pValue);
    void CreateStateBlock(D3DSTATEBLOCKTYPE Type, out IDirect3DStateBlock9 ppSB);
    void BeginStateBlock();
    void EndStateBlock(out IDirect3DStateBlock9 ppSB);
    void SetClipStatus(D3DCLIPSTATUS9* pClipStatus);
    void GetClipStatus(D3DCLIPSTATUS9* pClipStatus);
    void GetTexture(uint Stage, out IDirect3DBaseTexture9 ppTexture);
    void SetTexture(uint Stage, IDirect3DBaseTexture9 pTexture);
    void GetTextureStageState(uint Stage, D3DTEXTURESTAGESTATETYPE Type, ref uint pValue);
    void SetTextureStageState(uint Stage, D3DTEXTURESTAGESTATETYPE Type, uint Value);
    void GetSamplerState(uint Sampler, D3DSAMPLERSTATETYPE Type, ref uint pValue);
    void SetSamplerState(uint Sampler, D3DSAMPLERSTATETYPE Type, uint Value);
    void ValidateDevice(ref uint pNumPasses);
    void SetPaletteEntries(uint PaletteNumber, PALETTEENTRY* pEntries);
    void GetPaletteEntries(uint PaletteNumber, PALETTEENTRY* pEntries);
    void SetCurrentTexturePalette(uint PaletteNumber);
    void GetCurrentTexturePalette(ref uint PaletteNumber);
    void SetScissorRect(RECT* pRect);
    void GetScissorRect(RECT* pRect);
    void SetSoftwareVertexProcessing(BOOL bSoftware);
    [PreserveSig]
    BOOL GetSoftwareVertexProcessing();
    void SetNPatchMode(float nSegments);
    [PreserveSig]
    float GetNPatchMode();
    void DrawPrimitive(D3DPRIMITIVETYPE PrimitiveType, uint StartVertex, uint PrimitiveCount);
    void DrawIndexedPrimitive(D3DPRIMITIVETYPE param0, int BaseVertexIndex, uint MinVertexIndex, uint NumVertices, uint startIndex, uint primCount);
    void DrawPrimitiveUP(D3DPRIMITIVETYPE PrimitiveType, uint PrimitiveCount, void* pVertexStreamZeroData, uint VertexStreamZeroStride);
    void DrawIndexedPrimitiveUP(D3DPRIMITIVETYPE PrimitiveType, uint MinVertexIndex, uint NumVertices, uint PrimitiveCount, void* pIndexData, D3DFORMAT IndexDataFormat, void* pVertexStreamZeroData, uint VertexStreamZeroStride);
    void ProcessVertices(uint SrcStartIndex, uint DestIndex, uint VertexCount, IDirect3DVertexBuffer9 pDestBuffer, IDirect3DVertexDeclaration9 pVertexDecl, uint Flags);
    void CreateVertexDeclaration(D3DVERTEXELEMENT9* pVertexElements, out IDirect3DVertexDeclaration9 ppDecl);
    void SetVertexDeclaration(IDirect3DVertexDeclaration9 pDecl);
    void GetVertexDeclaration(out IDirect3DVertexDeclaration9 ppDecl);
    void SetFVF(uint FVF);
    void GetFVF(ref uint pFVF);
    void CreateVertexShader(in uint pFunction, out IDirect3DVertexShader9 ppShader);
    void SetVertexShader(IDirect3DVertexShader9 pShader);
    void GetVertexShader(out IDirect3DVertexShader9 ppShader);
    void SetVertexShaderConstantF(uint StartRegister, in float pConstantData, uint Vector4fCount);
    void GetVertexShaderConstantF(uint StartRegister, ref float pConstantData, uint Vector4fCount);
    void SetVertexShaderConstantI(uint StartRegister, in int pConstantData, uint Vector4iCount);
    void GetVertexShaderConstantI(uint StartRegister, ref int pConstantData, uint Vector4iCount);
    void SetVertexShaderConstantB(uint StartRegister, BOOL* pConstantData, uint BoolCount);
    void GetVertexShaderConstantB(uint StartRegister, BOOL* pConstantData, uint BoolCount);
    void SetStreamSource(uint StreamNumber, IDirect3DVertexBuffer9 pStreamData, uint OffsetInBytes, uint Stride);
    void GetStreamSource(uint StreamNumber, out IDirect3DVertexBuffer9 ppStreamData, ref uint pOffsetInBytes, ref uint pStride);
    void SetStreamSourceFreq(uint StreamNumber, uint Setting);
    void GetStreamSourceFreq(uint StreamNumber, ref uint pSetting);
    void SetIndices(IDirect3DIndexBuffer9 pIndexData);
    void GetIndices(out IDirect3DIndexBuffer9 ppIndexData);
    void CreatePixelShader(in uint pFunction, out IDirect3DPixelShader9 ppShader);
    void SetPixelShader(IDirect3DPixelShader9 pShader);
    void GetPixelShader(out IDirect3DPixelShader9 ppShader);
    void SetPixelShaderConstantF(uint StartRegister, in float pConstantData, uint Vector4fCount);
    void GetPixelShaderConstantF(uint StartRegister, ref float pConstantData, uint Vector4fCount);
    void SetPixelShaderConstantI(uint StartRegister, in int pConstantData, uint Vector4iCount);
    void GetPixelShaderConstantI(uint StartRegister, ref int pConstantData, uint Vector4iCount);
    void SetPixelShaderConstantB(uint StartRegister, BOOL* pConstantData, uint BoolCount);
    void GetPixelShaderConstantB(uint StartRegister, BOOL* pConstantData, uint BoolCount);
    void DrawRectPatch(uint Handle, in float pNumSegs, D3DRECTPATCH_INFO* pRectPatchInfo);
    void DrawTriPatch(uint Handle, in float pNumSegs, D3DTRIPATCH_INFO* pTriPatchInfo);
    void DeletePatch(uint Handle);
    void CreateQuery(D3DQUERYTYPE Type, out IDirect3DQuery9 ppQuery);
}
