/*
 * Lets XAML read and write members of app and WinUI types through untyped accessor methods, and
 * suppresses warning CS1591 about missing XML doc comments. Each getter takes the target as
 * object, casts it to the member's declaring type and returns the member's value as object. Each
 * setter casts both the target and the incoming value before assigning. A getter and setter for
 * the same member share the number in their names. The methods share no state and need no call
 * order.
 */
#pragma warning disable 1591

namespace Obvoto.Studio.Obvoto_Studio_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// The instance is cast to CustomThicknessResource and Value is unboxed to double. Unboxing
        /// needs an exact boxed double: a boxed 4.0 sets Top to 4.0, a boxed int 4 throws
        /// InvalidCastException, and a null Value throws NullReferenceException. The Bottom and
        /// Left setters below follow the same rule.
        /// </summary>
        private void set_471_CustomThicknessResource_Top(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Top = (double)Value;
        }
        /// <summary>
        /// The double is returned boxed, so the caller gets a copy of the value, not a link back
        /// into the resource.
        /// </summary>
        private object get_472_CustomThicknessResource_Bottom(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Bottom;
        }
        private void set_472_CustomThicknessResource_Bottom(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Bottom = (double)Value;
        }
        private object get_473_CustomThicknessResource_Left(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Left;
        }
        private void set_473_CustomThicknessResource_Left(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Resources.CustomThicknessResource)instance).Left = (double)Value;
        }
        /// <summary>
        /// The value is read through the static GetIsEnabled, which takes a TextBlock, so it works
        /// like an attached value. The instance can be any TextBlock, not only a
        /// TruncatedTextBlock; any other type fails the cast.
        /// </summary>
        private object get_474_TruncatedTextBlock_IsEnabled(object instance)
        {
            return global::Obvoto.BaseClasses.WinUI.Ui.Controls.TruncatedTextBlock.GetIsEnabled((global::Microsoft.UI.Xaml.Controls.TextBlock)instance);
        }
        /// <summary>
        /// Writes through the static SetIsEnabled onto whichever TextBlock is passed. Value must be
        /// a boxed bool.
        /// </summary>
        private void set_474_TruncatedTextBlock_IsEnabled(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.TruncatedTextBlock.SetIsEnabled((global::Microsoft.UI.Xaml.Controls.TextBlock)instance, (bool)Value);
        }
        /// <summary>
        /// The bool is boxed on return. The setter below needs a boxed bool, so a null or non-bool
        /// Value throws.
        /// </summary>
        private object get_475_DeviceInfoButton_IsUpdateAvailable(object instance)
        {
            return ((global::Obvoto.Studio.Ui.DeviceInfoButton)instance).IsUpdateAvailable;
        }
        private void set_475_DeviceInfoButton_IsUpdateAvailable(object instance, object Value)
        {
            ((global::Obvoto.Studio.Ui.DeviceInfoButton)instance).IsUpdateAvailable = (bool)Value;
        }
        private object get_476_DeviceInfoButton_FlyoutContent(object instance)
        {
            return ((global::Obvoto.Studio.Ui.DeviceInfoButton)instance).FlyoutContent;
        }
        /// <summary>
        /// This is a reference cast, so a null Value passes and is assigned as null. An object that
        /// is not a UIElement throws InvalidCastException.
        /// </summary>
        private void set_476_DeviceInfoButton_FlyoutContent(object instance, object Value)
        {
            ((global::Obvoto.Studio.Ui.DeviceInfoButton)instance).FlyoutContent = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        /// <summary>
        /// No setter pairs with this getter, so OpenSettingsCommand is only read here, never
        /// assigned.
        /// </summary>
        private object get_477_CaptureDevicePage_OpenSettingsCommand(object instance)
        {
            return ((global::Obvoto.Studio.Views.Navigation.CaptureDevicePage)instance).OpenSettingsCommand;
        }
        /// <summary>
        /// CornerRadius is a struct, so the instance arrives boxed and the cast unboxes it into the
        /// local that. TopLeft is read from that local and boxed again on return. The other corner
        /// getters below work the same way.
        /// </summary>
        private object get_478_CornerRadius_TopLeft(object instance)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            return that.TopLeft;
        }
        private void set_478_CornerRadius_TopLeft(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            that.TopLeft = (double)Value;
        }
        private object get_479_CornerRadius_TopRight(object instance)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            return that.TopRight;
        }
        private void set_479_CornerRadius_TopRight(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            that.TopRight = (double)Value;
        }
        private object get_480_CornerRadius_BottomRight(object instance)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            return that.BottomRight;
        }
        private void set_480_CornerRadius_BottomRight(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            that.BottomRight = (double)Value;
        }
        private object get_481_CornerRadius_BottomLeft(object instance)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            return that.BottomLeft;
        }
        private void set_481_CornerRadius_BottomLeft(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.CornerRadius that = ((global::Microsoft.UI.Xaml.CornerRadius)instance);
            that.BottomLeft = (double)Value;
        }
        private object get_482_ItemCarousel_CarouselItemTemplate(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).CarouselItemTemplate;
        }
        /// <summary>
        /// Value must be a DataTemplate or null. Any other type throws InvalidCastException at the
        /// cast.
        /// </summary>
        private void set_482_ItemCarousel_CarouselItemTemplate(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).CarouselItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        private object get_483_ItemCarousel_ItemSpacing(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).ItemSpacing;
        }
        /// <summary>
        /// ItemSpacing takes the same exact-double unboxing as the thickness setters: a boxed float
        /// or int throws.
        /// </summary>
        private void set_483_ItemCarousel_ItemSpacing(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).ItemSpacing = (double)Value;
        }
        private object get_484_ItemCarousel_ItemsSource(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).ItemsSource;
        }
        /// <summary>
        /// ItemsSource is typed object, so Value is assigned with no cast. Any object, including
        /// null, gets past this method.
        /// </summary>
        private void set_484_ItemCarousel_ItemsSource(object instance, object Value)
        {
            ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).ItemsSource = Value;
        }
        /// <summary>
        /// MaxVisibleCarouselItems has only this getter, so it is read but never set through these
        /// accessors.
        /// </summary>
        private object get_485_ItemCarousel_MaxVisibleCarouselItems(object instance)
        {
            return ((global::Obvoto.BaseClasses.WinUI.Ui.Controls.ItemCarousel)instance).MaxVisibleCarouselItems;
        }
        /// <summary>
        /// Returns the node's Children collection object itself, not a copy, so changes made
        /// through it reach the node.
        /// </summary>
        private object get_486_TreeViewNode_Children(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Children;
        }
        private object get_487_TreeViewNode_Content(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Content;
        }
        /// <summary>
        /// Content is typed object, so, as with ItemsSource, Value is stored without a cast and
        /// null is allowed.
        /// </summary>
        private void set_487_TreeViewNode_Content(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Content = Value;
        }
        /// <summary>
        /// Depth and HasChildren are read-only on TreeViewNode, so each has a getter and no setter.
        /// </summary>
        private object get_488_TreeViewNode_Depth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Depth;
        }
        private object get_489_TreeViewNode_HasChildren(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).HasChildren;
        }
        private object get_490_TreeViewNode_HasUnrealizedChildren(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).HasUnrealizedChildren;
        }
        /// <summary>
        /// Value must be a boxed bool. A null Value throws NullReferenceException during unboxing
        /// rather than setting false.
        /// </summary>
        private void set_490_TreeViewNode_HasUnrealizedChildren(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).HasUnrealizedChildren = (bool)Value;
        }
        private object get_491_TreeViewNode_IsExpanded(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).IsExpanded;
        }
        /// <summary>
        /// Expanding or collapsing goes through IsExpanded on the node itself, using the same
        /// boxed-bool rule as the setter above.
        /// </summary>
        private void set_491_TreeViewNode_IsExpanded(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).IsExpanded = (bool)Value;
        }
        /// <summary>
        /// Returns Parent with no further cast. The result is boxed only as far as its reference
        /// type needs, so it is the same node object.
        /// </summary>
        private object get_492_TreeViewNode_Parent(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Parent;
        }
    }
}
