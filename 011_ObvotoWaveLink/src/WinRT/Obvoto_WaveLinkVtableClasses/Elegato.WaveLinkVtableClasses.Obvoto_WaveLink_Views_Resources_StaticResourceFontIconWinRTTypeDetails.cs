/*
 * Holds the COM interface table the WinRT interop layer uses when a StaticResourceFontIcon is
 * passed to native code; that control's WinRTExposedType attribute names this class. The table has
 * five entries: UIElement and FrameworkElement overrides plus the composition animation and visual
 * interfaces.
 */
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.Windows.AppLifecycle;
using System.Runtime.InteropServices;
using Windows.ApplicationModel.AppService;
using Windows.Services.Store;
using Windows.Storage;
using static Microsoft.UI.Xaml.Controls.NavigationView;

namespace WinRT.Obvoto_WaveLinkVtableClasses
{
    internal sealed class Obvoto_WaveLink_Views_Resources_StaticResourceFontIconWinRTTypeDetails : global::WinRT.IWinRTExposedTypeDetails
    {
        /// <summary>
        /// The table stops at IFrameworkElementOverrides because FontIcon derives from IconElement
        /// rather than Control. So there is no Control or ContentControl level whose overrides
        /// could be forwarded.
        /// </summary>
        public global::System.Runtime.InteropServices.ComWrappers.ComInterfaceEntry[] GetExposedInterfaces() => [
            new()
            {
                // Each Vtable pointer forwards native calls on its interface to the managed
                // instance.
                IID = global::ABI.Microsoft.UI.Xaml.IUIElementOverridesMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.IUIElementOverridesMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Composition.IAnimationObjectMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Composition.IAnimationObjectMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Composition.IVisualElementMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Composition.IVisualElementMethods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Composition.IVisualElement2Methods.IID,
                Vtable = global::ABI.Microsoft.UI.Composition.IVisualElement2Methods.AbiToProjectionVftablePtr
            },
            new()
            {
                IID = global::ABI.Microsoft.UI.Xaml.IFrameworkElementOverridesMethods.IID,
                Vtable = global::ABI.Microsoft.UI.Xaml.IFrameworkElementOverridesMethods.AbiToProjectionVftablePtr
            }];
    }
}
