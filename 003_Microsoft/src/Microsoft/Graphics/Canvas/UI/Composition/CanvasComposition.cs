/*
 * Exposes static helpers that link a canvas device with a composition graphics device, and create
 * drawing sessions on or resize composition drawing surfaces. Every helper forwards its arguments
 * to a static ABI method together with a reference to the class's statics interface. A private
 * property fetches that reference from the activation factory on first use and again whenever the
 * cached one belongs to another context. No other state is shared and no call order is required.
 */
namespace Microsoft.Graphics.Canvas.UI.Composition
{
    [global::WinRT.WindowsRuntimeType("Microsoft.Graphics.Canvas")]
    static public class CanvasComposition
    {
        /// <summary>
        /// Last reference obtained for the statics interface; volatile so a reader on any thread
        /// sees the latest assignment rather than a stale copy.
        /// </summary>
        private static volatile global::WinRT.IObjectReference ___objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics;

        public static I As<I>()
        {
            return global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.UI.Composition.CanvasComposition").AsInterface<I>();
        }

        private static global::WinRT.IObjectReference _objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics
        {
            get
            {
                // Reads the field once into a local so the null check, the context check and the
                // return all use the same reference even if another thread replaces it.
                var __cached = ___objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics;
                // A reference created in another context is not reused; a new one is made for the
                // current context instead.
                if (__cached != null && __cached.IsInCurrentContext)
                {
                    return __cached;
                }
                // Fetches the factory for the statics interface by its IID and stores it; if two
                // threads both get here, the later assignment is the one that stays cached.
                return ___objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics = global::WinRT.ActivationFactory.Get("Microsoft.Graphics.Canvas.UI.Composition.CanvasComposition", global::ABI.Microsoft.Graphics.Canvas.UI.Composition.ICanvasCompositionStaticsMethods.IID);
            }
        }

        public static global::Microsoft.UI.Composition.CompositionGraphicsDevice CreateCompositionGraphicsDevice(global::Microsoft.UI.Composition.Compositor compositor, global::Microsoft.Graphics.Canvas.CanvasDevice canvasDevice)
        {
            return global::ABI.Microsoft.Graphics.Canvas.UI.Composition.ICanvasCompositionStaticsMethods.CreateCompositionGraphicsDevice(_objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics, compositor, canvasDevice);
        }

        public static global::Microsoft.Graphics.Canvas.CanvasDevice GetCanvasDevice(global::Microsoft.UI.Composition.CompositionGraphicsDevice graphicsDevice)
        {
            return global::ABI.Microsoft.Graphics.Canvas.UI.Composition.ICanvasCompositionStaticsMethods.GetCanvasDevice(_objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics, graphicsDevice);
        }

        public static void SetCanvasDevice(global::Microsoft.UI.Composition.CompositionGraphicsDevice graphicsDevice, global::Microsoft.Graphics.Canvas.CanvasDevice canvasDevice)
        {
            global::ABI.Microsoft.Graphics.Canvas.UI.Composition.ICanvasCompositionStaticsMethods.SetCanvasDevice(_objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics, graphicsDevice, canvasDevice);
        }

        public static global::Microsoft.Graphics.Canvas.CanvasDrawingSession CreateDrawingSession(global::Microsoft.UI.Composition.CompositionDrawingSurface drawingSurface)
        {
            return global::ABI.Microsoft.Graphics.Canvas.UI.Composition.ICanvasCompositionStaticsMethods.CreateDrawingSession(_objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics, drawingSurface);
        }

        /// <summary>
        /// Same as the one-argument overload, but also hands an update rectangle to the ABI call.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.CanvasDrawingSession CreateDrawingSession(global::Microsoft.UI.Composition.CompositionDrawingSurface drawingSurface, global::Windows.Foundation.Rect updateRect)
        {
            return global::ABI.Microsoft.Graphics.Canvas.UI.Composition.ICanvasCompositionStaticsMethods.CreateDrawingSession(_objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics, drawingSurface, updateRect);
        }

        /// <summary>
        /// Takes the update rectangle in pixels plus a dpi value, both passed through unchanged.
        /// </summary>
        public static global::Microsoft.Graphics.Canvas.CanvasDrawingSession CreateDrawingSession(global::Microsoft.UI.Composition.CompositionDrawingSurface drawingSurface, global::Windows.Foundation.Rect updateRectInPixels, float dpi)
        {
            return global::ABI.Microsoft.Graphics.Canvas.UI.Composition.ICanvasCompositionStaticsMethods.CreateDrawingSession(_objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics, drawingSurface, updateRectInPixels, dpi);
        }

        public static void Resize(global::Microsoft.UI.Composition.CompositionDrawingSurface drawingSurface, global::Windows.Foundation.Size sizeInPixels)
        {
            global::ABI.Microsoft.Graphics.Canvas.UI.Composition.ICanvasCompositionStaticsMethods.Resize(_objRef_global__Microsoft_Graphics_Canvas_UI_Composition_ICanvasCompositionStatics, drawingSurface, sizeInPixels);
        }
    }
}
