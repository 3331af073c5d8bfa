using ABI.Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.Effects;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Foundation;
using System.Diagnostics.CodeAnalysis;
using Windows.Storage.Streams;
#pragma warning disable CS0169, CS0649, CS1734
namespace Microsoft.Graphics.Canvas {
    /// <summary>
    /// Static entry points for CanvasImage. Every call goes through one cached ICanvasImageStatics
    /// factory reference, and the class keeps no other state.
    /// </summary>
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    public static class CanvasImage {
        /// <summary>
        /// Cache for the statics factory. It is volatile so a reference written by one thread is
        /// seen by others without a lock. It is only read and written through the property below.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImageStatics;
        /// <summary>
        /// Looks up the activation factory on every call instead of using the cached field, then
        /// casts it to the requested interface I.
        /// </summary>
        public static I As<I>() => global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.CanvasImage").AsInterface<I>();
        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_ICanvasImageStatics {
            get {
                // A cached reference is reused only if it belongs to the caller's current COM
                // context. A reference taken in another context is not used directly; it is
                // fetched again instead.
                if (___objRef_global__Microsoft_Graphics_Canvas_ICanvasImageStatics is { } objRef && objRef.IsInCurrentContext)
                {
                    return objRef;
                }
                // Fetches the factory and overwrites the cache. Threads that race here may each
                // fetch, and the last write wins; any of the results would do. If callers
                // alternate between contexts, each switch fetches again, because only one
                // context's reference is kept.
                return ___objRef_global__Microsoft_Graphics_Canvas_ICanvasImageStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.CanvasImage", ABI.Microsoft.Graphics.Canvas.ICanvasImageStaticsMethods.IID);
            }
        }

        /// <summary>
        /// Saves the specified image to a stream using the
        /// specified file format. The image should be in straight
        /// alpha form, since many file formats do not support premultiplied
        /// alpha.
        /// </summary>
        /// <remarks>
        /// If the caller is capturing the sourceRectangle area of the image be
        /// sure to convert the coordinates of the desired rectangle into DIPs ---
        /// width and height are always passed as DIPs. Do not pass the dpi of
        /// the display into the dpi parameter, as that is used for calculating
        /// the resulting bitmap dpi.
        /// </remarks>
        /// <param name="image">
        /// The image to save.
        /// </param>
        /// <param name="sourceRectangle">
        /// The part of the source image to save.
        /// </param>
        /// <param name="dpi">
        /// The resolution of the bitmap in the new file.
        /// </param>
        /// <param name="resourceCreator">
        /// The resource creator used to create an offscreen bitmap if necessary.
        /// </param>
        /// <param name="stream">
        /// The output stream.
        /// </param>
        /// <param name="fileFormat">
        /// The format used in saving the file.
        /// </param>
        /// <returns>
        /// An async action that saves the image to the file.
        /// </returns>
        public static global::Windows.Foundation.IAsyncAction SaveAsync(global::Microsoft.Graphics.Canvas.ICanvasImage image, global::Windows.Foundation.Rect sourceRectangle, float dpi, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.Storage.Streams.IRandomAccessStream stream, global::Microsoft.Graphics.Canvas.CanvasBitmapFileFormat fileFormat) =>
            ABI.Microsoft.Graphics.Canvas.ICanvasImageStaticsMethods.SaveAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImageStatics, image, sourceRectangle, dpi, resourceCreator, stream, fileFormat);
        /// <summary>
        /// Saves the specified image to a stream using the
        /// specified file format. The image should be in straight
        /// alpha form, since many file formats do not support premultiplied
        /// alpha.
        /// </summary>
        /// <remarks>
        /// If the caller is capturing the sourceRectangle area of the image be
        /// sure to convert the coordinates of the desired rectangle into DIPs ---
        /// width and height are always passed as DIPs. Do not pass the dpi of
        /// the display into the dpi parameter, as that is used for calculating
        /// the resulting bitmap dpi.
        /// </remarks>
        /// <param name="image">
        /// The image to save.
        /// </param>
        /// <param name="sourceRectangle">
        /// The part of the source image to save.
        /// </param>
        /// <param name="dpi">
        /// The resolution of the bitmap in the new file.
        /// </param>
        /// <param name="resourceCreator">
        /// The resource creator used to create an offscreen bitmap if necessary.
        /// </param>
        /// <param name="stream">
        /// The output stream.
        /// </param>
        /// <param name="fileFormat">
        /// The format used in saving the file.
        /// </param>
        /// <param name="quality">
        /// The quality used in saving the file.
        /// </param>
        /// <returns>
        /// An async action that saves the image to the file.
        /// </returns>
        public static global::Windows.Foundation.IAsyncAction SaveAsync(global::Microsoft.Graphics.Canvas.ICanvasImage image, global::Windows.Foundation.Rect sourceRectangle, float dpi, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.Storage.Streams.IRandomAccessStream stream, global::Microsoft.Graphics.Canvas.CanvasBitmapFileFormat fileFormat, float quality) =>
            ABI.Microsoft.Graphics.Canvas.ICanvasImageStaticsMethods.SaveAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImageStatics, image, sourceRectangle, dpi, resourceCreator, stream, fileFormat, quality);
        /// <summary>
        /// Saves the specified image to a stream using the
        /// specified file format. The image should be in straight
        /// alpha form, since many file formats do not support premultiplied
        /// alpha.
        /// </summary>
        /// <remarks>
        /// If the caller is capturing the sourceRectangle area of the image be
        /// sure to convert the coordinates of the desired rectangle into DIPs ---
        /// width and height are always passed as DIPs. Do not pass the dpi of
        /// the display into the dpi parameter, as that is used for calculating
        /// the resulting bitmap dpi.
        /// </remarks>
        /// <param name="image">
        /// The image to save.
        /// </param>
        /// <param name="sourceRectangle">
        /// The part of the source image to save.
        /// </param>
        /// <param name="dpi">
        /// The resolution of the bitmap in the new file.
        /// </param>
        /// <param name="resourceCreator">
        /// The resource creator used to create an offscreen bitmap if necessary.
        /// </param>
        /// <param name="stream">
        /// The output stream.
        /// </param>
        /// <param name="fileFormat">
        /// The format used in saving the file.
        /// </param>
        /// <param name="quality">
        /// The quality used in saving the file.
        /// </param>
        /// <param name="bufferPrecision">
        /// The precision used to buffer the image.
        /// </param>
        /// <returns>
        /// An async action that saves the image to the file.
        /// </returns>
        public static global::Windows.Foundation.IAsyncAction SaveAsync(global::Microsoft.Graphics.Canvas.ICanvasImage image, global::Windows.Foundation.Rect sourceRectangle, float dpi, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Windows.Storage.Streams.IRandomAccessStream stream, global::Microsoft.Graphics.Canvas.CanvasBitmapFileFormat fileFormat, float quality, global::Microsoft.Graphics.Canvas.CanvasBufferPrecision bufferPrecision) =>
            ABI.Microsoft.Graphics.Canvas.ICanvasImageStaticsMethods.SaveAsync(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImageStatics, image, sourceRectangle, dpi, resourceCreator, stream, fileFormat, quality, bufferPrecision);
        /// <summary>
        /// Computes a histogram of the image.
        /// </summary>
        /// <remarks>
        /// If the image is a command list, the application is responsible for
        /// closing it before calling this API.
        /// </remarks>
        /// <param name="image">
        /// The image to compute a histogram of.
        /// </param>
        /// <param name="sourceRectangle">
        /// The portion of the image to compute a histogram over.
        /// </param>
        /// <param name="resourceCreator">
        /// The resource creator used to create resources during the computation.
        /// </param>
        /// <param name="channelSelect">
        /// The selected channel of the image to compute the histogram of.
        /// </param>
        /// <param name="numberOfBins">
        /// The number of bins in the resulting histogram.
        /// </param>
        /// <returns>
        /// The computed histogram of the image.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// NumberOfBins is invalid.
        /// sourceRectangle is invalid.
        /// ChannelSelect is invalid.
        /// </exception>
        public static float[] ComputeHistogram(global::Microsoft.Graphics.Canvas.ICanvasImage image, global::Windows.Foundation.Rect sourceRectangle, global::Microsoft.Graphics.Canvas.ICanvasResourceCreator resourceCreator, global::Microsoft.Graphics.Canvas.Effects.EffectChannelSelect channelSelect, int numberOfBins) =>
            ABI.Microsoft.Graphics.Canvas.ICanvasImageStaticsMethods.ComputeHistogram(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImageStatics, image, sourceRectangle, resourceCreator, channelSelect, numberOfBins);
        /// <summary>
        /// Indicates whether the specified device supports scaling
        /// histograms by non-1.0f factors.
        /// </summary>
        /// <remarks>
        /// Certain systems may fail to compute histograms of HDR data correctly
        /// depending on which hardware/driver implementation of the histogram
        /// computation method they implement.
        /// </remarks>
        /// <param name="device">
        /// The device to check histogram support on.
        /// </param>
        /// <returns>
        /// True if ComputeHistogram would succeed on the specified device.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// device is null.
        /// </exception>
        public static bool IsHistogramSupported(global::Microsoft.Graphics.Canvas.CanvasDevice device) =>
            ABI.Microsoft.Graphics.Canvas.ICanvasImageStaticsMethods.IsHistogramSupported(_objRef_global__Microsoft_Graphics_Canvas_ICanvasImageStatics, device);
    }
}
