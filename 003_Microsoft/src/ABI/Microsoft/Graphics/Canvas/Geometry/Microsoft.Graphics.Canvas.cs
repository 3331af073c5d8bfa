/*
 * Bridges the ICanvasPathReceiver path-building interface in both directions between native
 * callers and managed code. Native code calls the Do_Abi_* entry points through a vtable. Each
 * entry point finds the managed object behind the native pointer, runs the matching method, and
 * turns any exception into an HRESULT. In the other direction, a managed cast of a native-backed
 * object to ICanvasPathReceiver lands on the explicit implementations. These forward each call,
 * with the object reference for this interface, to ICanvasPathReceiverMethods.
 */
#pragma warning disable 0105
using System;
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.Graphics.Canvas;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using System.Numerics;
using Windows.Graphics.Effects;
using System.Runtime.InteropServices;
using Windows.Graphics;
using Microsoft.Graphics.DirectX;
using Windows.Graphics.Display;
#pragma warning restore 0105

namespace ABI.Microsoft.Graphics.Canvas.Geometry
{
    /// <summary>
    /// Gives outside code access to the native-facing vtable pointer that belongs to the
    /// ICanvasPathReceiver ABI interface.
    /// </summary>
    public static class ICanvasPathReceiverMethods
    {
        /// <summary>
        /// Reads the value straight from the interface's static field, so both names always refer
        /// to the same pointer.
        /// </summary>
        public static IntPtr AbiToProjectionVftablePtr => global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver.AbiToProjectionVftablePtr;
    }

    /// <summary>
    /// The runtime uses this interface to implement ICanvasPathReceiver for a dynamically castable
    /// object, and the Guid attribute supplies the interface identifier.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("70E65373-7FB3-4645-8B6D-F616D1B9A9D7")]
    interface ICanvasPathReceiver : global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver
    {
        /// <summary>
        /// Vtable through which native callers reach the Do_Abi_* entry points below.
        /// </summary>
        static readonly IntPtr AbiToProjectionVftablePtr;
        /// <summary>
        /// Callable only from native code with the stdcall convention. The first argument is the
        /// native interface pointer, not a managed object.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static global::System.Int32 Do_Abi_BeginFigure_0(IntPtr thisPtr, global::System.Numerics.Vector2 startPoint, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureFill figureFill)
        {
            // An exception must not escape an UnmanagedCallersOnly method, so all work sits inside
            // this try.
            try
            {
                // Resolves the native pointer back to the managed implementation registered for
                // it, then passes the start point and fill mode through unchanged.
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver>(thisPtr).BeginFigure(startPoint, figureFill);
            }
            catch (Exception __exception__)
            {
                // Records the exception as the thread's error info, so the native caller can read
                // more than the bare code.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                // The failure reaches the native caller as the HRESULT mapped from the exception.
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            // Zero is the success HRESULT.
            return 0;
        }
        /// <summary>
        /// Native entry point for AddArc; the end point, both radii, rotation angle, sweep
        /// direction and arc size pass through unchanged.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static global::System.Int32 Do_Abi_AddArc_1(IntPtr thisPtr, global::System.Numerics.Vector2 endPoint, float radiusX, float radiusY, float rotationAngle, global::Microsoft.Graphics.Canvas.Geometry.CanvasSweepDirection sweepDirection, global::Microsoft.Graphics.Canvas.Geometry.CanvasArcSize arcSize)
        {
            try
            {
                // Any exception thrown by the managed AddArc is caught below and turned into an
                // HRESULT instead of propagating.
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver>(thisPtr).AddArc(endPoint, radiusX, radiusY, rotationAngle, sweepDirection, arcSize);
            }
            catch (Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Native entry point for AddCubicBezier; the two control points come first and then the
        /// end point, matching the managed signature.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static global::System.Int32 Do_Abi_AddCubicBezier_2(IntPtr thisPtr, global::System.Numerics.Vector2 controlPoint1, global::System.Numerics.Vector2 controlPoint2, global::System.Numerics.Vector2 endPoint)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver>(thisPtr).AddCubicBezier(controlPoint1, controlPoint2, endPoint);
            }
            catch (Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Native entry point for AddLine; only the end point is passed.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static global::System.Int32 Do_Abi_AddLine_3(IntPtr thisPtr, global::System.Numerics.Vector2 endPoint)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver>(thisPtr).AddLine(endPoint);
            }
            catch (Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Native entry point for AddQuadraticBezier with one control point followed by the end
        /// point.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static global::System.Int32 Do_Abi_AddQuadraticBezier_4(IntPtr thisPtr, global::System.Numerics.Vector2 controlPoint, global::System.Numerics.Vector2 endPoint)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver>(thisPtr).AddQuadraticBezier(controlPoint, endPoint);
            }
            catch (Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Native entry point for SetFilledRegionDetermination; the enum value is forwarded as is.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static global::System.Int32 Do_Abi_SetFilledRegionDetermination_5(IntPtr thisPtr, global::Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination filledRegionDetermination)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver>(thisPtr).SetFilledRegionDetermination(filledRegionDetermination);
            }
            catch (Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Native entry point for SetSegmentOptions; the segment options enum is forwarded as is.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static global::System.Int32 Do_Abi_SetSegmentOptions_6(IntPtr thisPtr, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureSegmentOptions figureSegmentOptions)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver>(thisPtr).SetSegmentOptions(figureSegmentOptions);
            }
            catch (Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// Native entry point for EndFigure; the figure loop value tells the receiver how the
        /// figure ends.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        unsafe private static global::System.Int32 Do_Abi_EndFigure_7(IntPtr thisPtr, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop figureLoop)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver>(thisPtr).EndFigure(figureLoop);
            }
            catch (Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }

        /// <summary>
        /// Managed-to-native direction: this asks the wrapped object for its reference typed to
        /// ICanvasPathReceiver and hands that, along with the arguments, to the ABI helper.
        /// </summary>
        unsafe void global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver.BeginFigure(global::System.Numerics.Vector2 startPoint, global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureFill figureFill)
        {
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiverMethods.BeginFigure(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver).TypeHandle), startPoint, figureFill);
        }
        /// <summary>
        /// Forwards all six arc arguments in their declared order to the ABI helper.
        /// </summary>
        unsafe void global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver.AddArc(global::System.Numerics.Vector2 endPoint, float radiusX, float radiusY, float rotationAngle, global::Microsoft.Graphics.Canvas.Geometry.CanvasSweepDirection sweepDirection, global::Microsoft.Graphics.Canvas.Geometry.CanvasArcSize arcSize)
        {
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiverMethods.AddArc(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver).TypeHandle), endPoint, radiusX, radiusY, rotationAngle, sweepDirection, arcSize);
        }
        /// <summary>
        /// Forwards both control points and the end point in order.
        /// </summary>
        unsafe void global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver.AddCubicBezier(global::System.Numerics.Vector2 controlPoint1, global::System.Numerics.Vector2 controlPoint2, global::System.Numerics.Vector2 endPoint)
        {
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiverMethods.AddCubicBezier(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver).TypeHandle), controlPoint1, controlPoint2, endPoint);
        }
        /// <summary>
        /// Forwards the single end point.
        /// </summary>
        unsafe void global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver.AddLine(global::System.Numerics.Vector2 endPoint)
        {
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiverMethods.AddLine(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver).TypeHandle), endPoint);
        }
        /// <summary>
        /// Forwards the control point and the end point.
        /// </summary>
        unsafe void global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver.AddQuadraticBezier(global::System.Numerics.Vector2 controlPoint, global::System.Numerics.Vector2 endPoint)
        {
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiverMethods.AddQuadraticBezier(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver).TypeHandle), controlPoint, endPoint);
        }
        /// <summary>
        /// Forwards the fill rule to the native receiver.
        /// </summary>
        unsafe void global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver.SetFilledRegionDetermination(global::Microsoft.Graphics.Canvas.Geometry.CanvasFilledRegionDetermination filledRegionDetermination)
        {
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiverMethods.SetFilledRegionDetermination(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver).TypeHandle), filledRegionDetermination);
        }
        /// <summary>
        /// Forwards the segment options to the native receiver.
        /// </summary>
        unsafe void global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver.SetSegmentOptions(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureSegmentOptions figureSegmentOptions)
        {
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiverMethods.SetSegmentOptions(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver).TypeHandle), figureSegmentOptions);
        }
        /// <summary>
        /// Forwards the figure loop value to the native receiver.
        /// </summary>
        unsafe void global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver.EndFigure(global::Microsoft.Graphics.Canvas.Geometry.CanvasFigureLoop figureLoop)
        {
            global::ABI.Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiverMethods.EndFigure(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::Microsoft.Graphics.Canvas.Geometry.ICanvasPathReceiver).TypeHandle), figureLoop);
        }
    }
}
