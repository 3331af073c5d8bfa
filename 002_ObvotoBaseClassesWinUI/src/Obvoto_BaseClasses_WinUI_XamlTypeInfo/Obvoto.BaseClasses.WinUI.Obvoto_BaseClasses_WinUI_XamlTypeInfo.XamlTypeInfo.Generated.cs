/*
 * Gives XAML metadata lookup the typed read and write access it needs for the library's own
 * controls and resources, plus a handful of platform controls, and a fallback that forwards type
 * lookups to other metadata providers. Each get_N method takes an untyped instance, casts it to
 * the declaring type and returns one property as object, boxing value types. Each set_N method
 * does the same cast and unboxes or casts the incoming object to the property's type before
 * assigning it. Getter and setter for the same property share the number N and the type and member
 * names, so a pair can be matched by name. The fallback lookups share one cached list of two
 * external providers, built on first use, and both search it in the same order.
 */
using System;
using System.Runtime.CompilerServices;
using Type = System.Type;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Windows.UI.Text;
namespace Obvoto.BaseClasses.WinUI.Obvoto_BaseClasses_WinUI_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        /// <summary>
        /// Builds the list of external metadata providers on first read and stores it, so every
        /// later read returns the same list object and the provider instances are created once. The
        /// order of the Add calls is the order in which CheckOtherMetadataProvidersForName and
        /// CheckOtherMetadataProvidersForType query the providers, and that order decides which
        /// result wins when several providers return a non-constructible type.
        /// </summary>
        private List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                // The list is built only while the cached field is still null. Once it has been
                // assigned, this branch is skipped and no new provider objects are created.
                if (_otherProviders is null)
                {
                    List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> otherProviders = new List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider>();
                    global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider provider;
                    // The WinUI controls metadata provider goes first, so for a type both
                    // providers can resolve as constructible, its answer is returned and the
                    // second provider is never asked.
                    provider = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    otherProviders.Add(provider);
                    // The CommunityToolkit Segmented control provider goes second and is consulted
                    // only when the first provider returned null or a type that is not
                    // constructible.
                    provider = new global::CommunityToolkit.WinUI.Controls.SegmentedRns.CommunityToolkit_WinUI_Controls_Segmented_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(provider);
                    // The list is published to the field only after both providers have been
                    // added, so a reader that finds the field non-null sees the complete two-entry
                    // list.
                    _otherProviders =  otherProviders;
                }
                return _otherProviders;
            }

        }
        /// <summary>
        /// Resolves a XAML type by name through the external providers and prefers a constructible
        /// answer. Example with two providers: if the first returns a type with IsConstructible
        /// false and the second returns a constructible one, the second is returned. If both return
        /// non-constructible types, the second provider's type is returned, because each hit
        /// overwrites the held value. If neither recognizes the name, the result is null.
        /// </summary>
        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType otherType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType foundTypeWithoutConstructor = null;
            // Iterates OtherProviders, which builds the cached list on the first call, so the
            // first lookup also pays for creating both providers.
            foreach(global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider provider in OtherProviders)
            {
                otherType = provider.GetXamlType(typeName);
                if (otherType != null)
                {
                    // A constructible match ends the search at once. Later providers are not
                    // queried, even if they also know the name.
                    if (otherType.IsConstructible)
                    {
                        return otherType;
                    }
                    else
                    {
                        // Remembers a type that was found but can't be constructed, and keeps
                        // searching in case a later provider offers a constructible one. Each such
                        // hit replaces the previous one, so the last non-constructible match is
                        // the one kept.
                        foundTypeWithoutConstructor = otherType;
                    }
                }
            }
            // Reached when no provider gave a constructible type. The result is the last
            // non-constructible match, or null if every provider returned null for this name.
            return foundTypeWithoutConstructor;
        }

        /// <summary>
        /// Same search as CheckOtherMetadataProvidersForName, but each provider is asked by runtime
        /// Type instead of by name. The order, the early return on the first constructible type,
        /// the last-match fallback and the null result when nothing matches are all identical.
        /// </summary>
        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(Type type)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType otherType = null;
            global::Microsoft.UI.Xaml.Markup.IXamlType foundTypeWithoutConstructor = null;
            foreach(global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider provider in OtherProviders)
            {
                // Each provider resolves the Type itself. A provider that returns null simply
                // doesn't count, and the loop moves on to the next one.
                otherType = provider.GetXamlType(type);
                if (otherType != null)
                {
                    if (otherType.IsConstructible)
                    {
                        return otherType;
                    }
                    else
                    {
                        foundTypeWithoutConstructor = otherType;
                    }
                }
            }
            return foundTypeWithoutConstructor;
        }

        /// <summary>
        /// Accessors for ContentDialogEx. Every method in this group casts instance with a
        /// reference cast. An instance of another type throws InvalidCastException, and a null
        /// instance passes the cast but then throws NullReferenceException at the property access.
        /// </summary>
        private object get_0_ContentDialogEx_HeaderCloseButtonVisibility(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            return that.HeaderCloseButtonVisibility;
        }
        /// <summary>
        /// Value is unboxed to Visibility. A null Value throws NullReferenceException during the
        /// unbox, and a boxed value of an unrelated type throws InvalidCastException.
        /// </summary>
        private void set_0_ContentDialogEx_HeaderCloseButtonVisibility(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            that.HeaderCloseButtonVisibility = (global::Microsoft.UI.Xaml.Visibility)Value;
        }
        private object get_1_ContentDialogEx_HeaderIcon(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            return that.HeaderIcon;
        }
        /// <summary>
        /// HeaderIcon takes the library's IconType. The object passed in must unbox to that type,
        /// so a null Value throws instead of clearing the icon.
        /// </summary>
        private void set_1_ContentDialogEx_HeaderIcon(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            that.HeaderIcon = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType)Value;
        }
        private object get_2_ContentDialogEx_IsCloseButtonEnabled(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            return that.IsCloseButtonEnabled;
        }
        /// <summary>
        /// The unbox to bool requires a boxed bool. A boxed int such as 1, or a string such as
        /// "True", throws InvalidCastException, so text from markup must already be converted
        /// before this setter runs.
        /// </summary>
        private void set_2_ContentDialogEx_IsCloseButtonEnabled(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            that.IsCloseButtonEnabled = (bool)Value;
        }
        private object get_3_ContentDialogEx_RequestedWidth(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            return that.RequestedWidth;
        }
        /// <summary>
        /// RequestedWidth, RequestedMinHeight, RequestedHeight and RequestedWindowHeight all take
        /// the same ContentDialogExSize type. Each setter unboxes to it, so a value that works for
        /// one of the four setters works for all of them.
        /// </summary>
        private void set_3_ContentDialogEx_RequestedWidth(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            that.RequestedWidth = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        private object get_4_ContentDialogEx_RequestedMinHeight(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            return that.RequestedMinHeight;
        }
        private void set_4_ContentDialogEx_RequestedMinHeight(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            that.RequestedMinHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        private object get_5_ContentDialogEx_RequestedHeight(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            return that.RequestedHeight;
        }
        private void set_5_ContentDialogEx_RequestedHeight(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            that.RequestedHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        private object get_6_ContentDialogEx_RequestedWindowHeight(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            return that.RequestedWindowHeight;
        }
        private void set_6_ContentDialogEx_RequestedWindowHeight(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            that.RequestedWindowHeight = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize)Value;
        }
        /// <summary>
        /// Only a getter exists for InternalInvokeCloseButtonCommand, so this class offers no way
        /// to write that property. The value is returned as is.
        /// </summary>
        private object get_7_ContentDialogEx_InternalInvokeCloseButtonCommand(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx)instance;
            return that.InternalInvokeCloseButtonCommand;
        }
        /// <summary>
        /// Accessors for the platform ProgressBar, cast from instance in the same way as the
        /// library controls above. IsIndeterminate, ShowError and ShowPaused are all bool and use
        /// the same unbox rules.
        /// </summary>
        private object get_8_ProgressBar_IsIndeterminate(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressBar that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            return that.IsIndeterminate;
        }
        private void set_8_ProgressBar_IsIndeterminate(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressBar that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            that.IsIndeterminate = (bool)Value;
        }
        private object get_9_ProgressBar_ShowError(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressBar that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            return that.ShowError;
        }
        private void set_9_ProgressBar_ShowError(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressBar that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            that.ShowError = (bool)Value;
        }
        private object get_10_ProgressBar_ShowPaused(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressBar that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            return that.ShowPaused;
        }
        private void set_10_ProgressBar_ShowPaused(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressBar that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            that.ShowPaused = (bool)Value;
        }
        /// <summary>
        /// TemplateSettings has a getter only. It is handed out as the object the control holds,
        /// and this class never replaces it.
        /// </summary>
        private object get_11_ProgressBar_TemplateSettings(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ProgressBar that = (global::Microsoft.UI.Xaml.Controls.ProgressBar)instance;
            return that.TemplateSettings;
        }
        /// <summary>
        /// Accessors for ThicknessResource. Value and DefaultValue are doubles, while Right, Top,
        /// Bottom and Left are bools, unlike the double sides of the platform Thickness further
        /// down.
        /// </summary>
        private object get_12_ThicknessResource_Value(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            return that.Value;
        }
        /// <summary>
        /// The unbox needs a boxed double exactly. Passing a boxed int 4 throws
        /// InvalidCastException, while a boxed 4.0 is accepted and assigned.
        /// </summary>
        private void set_12_ThicknessResource_Value(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            that.Value = (double)Value;
        }
        private object get_13_ThicknessResource_DefaultValue(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            return that.DefaultValue;
        }
        /// <summary>
        /// DefaultValue follows the same unbox rule as Value. A null Value throws
        /// NullReferenceException rather than resetting the property.
        /// </summary>
        private void set_13_ThicknessResource_DefaultValue(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            that.DefaultValue = (double)Value;
        }
        /// <summary>
        /// Right is read as a bool, so its getter returns a boxed bool, not a number.
        /// </summary>
        private object get_14_ThicknessResource_Right(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            return that.Right;
        }
        /// <summary>
        /// The four side setters each unbox to bool independently, so setting one side leaves the
        /// others unchanged as far as this method is concerned.
        /// </summary>
        private void set_14_ThicknessResource_Right(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            that.Right = (bool)Value;
        }
        private object get_15_ThicknessResource_Top(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            return that.Top;
        }
        private void set_15_ThicknessResource_Top(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            that.Top = (bool)Value;
        }
        private object get_16_ThicknessResource_Bottom(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            return that.Bottom;
        }
        private void set_16_ThicknessResource_Bottom(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            that.Bottom = (bool)Value;
        }
        private object get_17_ThicknessResource_Left(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            return that.Left;
        }
        private void set_17_ThicknessResource_Left(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.ThicknessResource)instance;
            that.Left = (bool)Value;
        }
        /// <summary>
        /// Accessors for the DriverUpdateContentDialog view model. The getter returns the current
        /// reference, which may be null.
        /// </summary>
        private object get_18_DriverUpdateContentDialog_ViewModel(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateContentDialog that = (global::Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateContentDialog)instance;
            return that.ViewModel;
        }
        /// <summary>
        /// A reference cast to DriverUpdateViewModel lets a null Value through, which sets
        /// ViewModel to null. An object of any other type throws InvalidCastException.
        /// </summary>
        private void set_18_DriverUpdateContentDialog_ViewModel(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateContentDialog that = (global::Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateContentDialog)instance;
            that.ViewModel = (global::Obvoto.BaseClasses.WinUI.DriverUpdate.DriverUpdateViewModel)Value;
        }
        /// <summary>
        /// Accessors for LocalizedString.Key. The getter returns whatever string is stored,
        /// including null.
        /// </summary>
        private object get_19_LocalizedString_Key(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString that = (global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString)instance;
            return that.Key;
        }
        /// <summary>
        /// The cast to string accepts null, so Key can be cleared through this setter. Any
        /// non-string object, such as a boxed number, throws InvalidCastException.
        /// </summary>
        private void set_19_LocalizedString_Key(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString that = (global::Obvoto.BaseClasses.WinUI.Localization.LocalizedString)instance;
            that.Key = (string)Value;
        }
        /// <summary>
        /// UseCompactResources on the platform XamlControlsResources is a bool pair with the same
        /// unbox rules as the other bool setters.
        /// </summary>
        private object get_20_XamlControlsResources_UseCompactResources(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.XamlControlsResources that = (global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance;
            return that.UseCompactResources;
        }
        private void set_20_XamlControlsResources_UseCompactResources(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.XamlControlsResources that = (global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance;
            that.UseCompactResources = (bool)Value;
        }
        /// <summary>
        /// FirmwareUpdateContentDialog and FirmwareUpdateSelectorContentDialog both take
        /// FirmwareUpdateViewModel, so one view model object can be assigned to both dialogs
        /// through these setters.
        /// </summary>
        private object get_21_FirmwareUpdateContentDialog_ViewModel(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateContentDialog that = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateContentDialog)instance;
            return that.ViewModel;
        }
        /// <summary>
        /// A null Value passes the reference cast and clears the dialog's ViewModel.
        /// </summary>
        private void set_21_FirmwareUpdateContentDialog_ViewModel(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateContentDialog that = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateContentDialog)instance;
            that.ViewModel = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateViewModel)Value;
        }
        private object get_22_FirmwareUpdateSelectorContentDialog_ViewModel(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog that = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog)instance;
            return that.ViewModel;
        }
        /// <summary>
        /// Same cast and null behavior as the FirmwareUpdateContentDialog setter, applied to the
        /// selector dialog.
        /// </summary>
        private void set_22_FirmwareUpdateSelectorContentDialog_ViewModel(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog that = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog)instance;
            that.ViewModel = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateViewModel)Value;
        }
        /// <summary>
        /// OpenFilePickerDialogCommand has a getter only, so this class offers no write path for
        /// it.
        /// </summary>
        private object get_23_FirmwareUpdateSelectorContentDialog_OpenFilePickerDialogCommand(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog that = (global::Obvoto.BaseClasses.WinUI.FirmwareUpdate.FirmwareUpdateSelectorContentDialog)instance;
            return that.OpenFilePickerDialogCommand;
        }
        /// <summary>
        /// Accessors for InfoBadge. IconSource takes any IconSource subclass through a reference
        /// cast, and null clears it.
        /// </summary>
        private object get_24_InfoBadge_IconSource(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.InfoBadge that = (global::Microsoft.UI.Xaml.Controls.InfoBadge)instance;
            return that.IconSource;
        }
        private void set_24_InfoBadge_IconSource(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.InfoBadge that = (global::Microsoft.UI.Xaml.Controls.InfoBadge)instance;
            that.IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource)Value;
        }
        /// <summary>
        /// TemplateSettings is exposed read-only, like the ProgressBar and PipsPager equivalents.
        /// </summary>
        private object get_25_InfoBadge_TemplateSettings(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.InfoBadge that = (global::Microsoft.UI.Xaml.Controls.InfoBadge)instance;
            return that.TemplateSettings;
        }
        /// <summary>
        /// Value is an int, and the getter returns it boxed as int.
        /// </summary>
        private object get_26_InfoBadge_Value(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.InfoBadge that = (global::Microsoft.UI.Xaml.Controls.InfoBadge)instance;
            return that.Value;
        }
        /// <summary>
        /// The unbox needs a boxed int exactly. A boxed long 5 or a boxed double 5.0 throws
        /// InvalidCastException, and a boxed int 5 is assigned.
        /// </summary>
        private void set_26_InfoBadge_Value(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.InfoBadge that = (global::Microsoft.UI.Xaml.Controls.InfoBadge)instance;
            that.Value = (int)Value;
        }
        /// <summary>
        /// Thickness is a struct, so instance must be a boxed Thickness. The cast unboxes it into
        /// the local variable that, and a null instance throws NullReferenceException at the unbox.
        /// </summary>
        private object get_27_Thickness_Left(object instance)
        {
            global::Microsoft.UI.Xaml.Thickness that = (global::Microsoft.UI.Xaml.Thickness)instance;
            return that.Left;
        }
        /// <summary>
        /// Value must be a boxed double for the side being written. The instance unboxes under the
        /// same rule as in the getter.
        /// </summary>
        private void set_27_Thickness_Left(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = (global::Microsoft.UI.Xaml.Thickness)instance;
            that.Left = (double)Value;
        }
        /// <summary>
        /// Top, Right and Bottom follow the same pattern as Left: the instance is unboxed to a
        /// local Thickness, and one double side is read or written.
        /// </summary>
        private object get_28_Thickness_Top(object instance)
        {
            global::Microsoft.UI.Xaml.Thickness that = (global::Microsoft.UI.Xaml.Thickness)instance;
            return that.Top;
        }
        private void set_28_Thickness_Top(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = (global::Microsoft.UI.Xaml.Thickness)instance;
            that.Top = (double)Value;
        }
        private object get_29_Thickness_Right(object instance)
        {
            global::Microsoft.UI.Xaml.Thickness that = (global::Microsoft.UI.Xaml.Thickness)instance;
            return that.Right;
        }
        private void set_29_Thickness_Right(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = (global::Microsoft.UI.Xaml.Thickness)instance;
            that.Right = (double)Value;
        }
        /// <summary>
        /// Bottom is the last of the four double sides handled this way.
        /// </summary>
        private object get_30_Thickness_Bottom(object instance)
        {
            global::Microsoft.UI.Xaml.Thickness that = (global::Microsoft.UI.Xaml.Thickness)instance;
            return that.Bottom;
        }
        private void set_30_Thickness_Bottom(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Thickness that = (global::Microsoft.UI.Xaml.Thickness)instance;
            that.Bottom = (double)Value;
        }
        /// <summary>
        /// NotificationCenterFlyoutContent and NotificationBellButton both take
        /// NotificationFeedViewModel, so one feed view model object can be assigned to both.
        /// </summary>
        private object get_31_NotificationCenterFlyoutContent_ViewModel(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Notifications.NotificationCenterFlyoutContent that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationCenterFlyoutContent)instance;
            return that.ViewModel;
        }
        /// <summary>
        /// The reference cast lets a null Value clear the ViewModel. Any other type throws
        /// InvalidCastException.
        /// </summary>
        private void set_31_NotificationCenterFlyoutContent_ViewModel(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Notifications.NotificationCenterFlyoutContent that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationCenterFlyoutContent)instance;
            that.ViewModel = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedViewModel)Value;
        }
        private object get_32_NotificationBellButton_ViewModel(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton)instance;
            return that.ViewModel;
        }
        /// <summary>
        /// Same cast and null behavior as the flyout content setter, applied to the bell button.
        /// </summary>
        private void set_32_NotificationBellButton_ViewModel(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationBellButton)instance;
            that.ViewModel = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedViewModel)Value;
        }
        /// <summary>
        /// Accessors for the platform AnimatedVisualPlayer. Several members in this group have
        /// getters only.
        /// </summary>
        private object get_33_AnimatedVisualPlayer_Source(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.Source;
        }
        /// <summary>
        /// Source is cast to the IAnimatedVisualSource interface, so any object that implements it
        /// is accepted, and null clears the source.
        /// </summary>
        private void set_33_AnimatedVisualPlayer_Source(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            that.Source = (global::Microsoft.UI.Xaml.Controls.IAnimatedVisualSource)Value;
        }
        private object get_34_AnimatedVisualPlayer_AnimationOptimization(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.AnimationOptimization;
        }
        /// <summary>
        /// AnimationOptimization unboxes to PlayerAnimationOptimization. A null Value throws rather
        /// than resetting the option.
        /// </summary>
        private void set_34_AnimatedVisualPlayer_AnimationOptimization(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            that.AnimationOptimization = (global::Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization)Value;
        }
        private object get_35_AnimatedVisualPlayer_AutoPlay(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.AutoPlay;
        }
        private void set_35_AnimatedVisualPlayer_AutoPlay(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            that.AutoPlay = (bool)Value;
        }
        /// <summary>
        /// Diagnostics has a getter only, and the returned object is passed through unchanged.
        /// </summary>
        private object get_36_AnimatedVisualPlayer_Diagnostics(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.Diagnostics;
        }
        /// <summary>
        /// Duration has a getter only, and a value type comes back boxed.
        /// </summary>
        private object get_37_AnimatedVisualPlayer_Duration(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.Duration;
        }
        private object get_38_AnimatedVisualPlayer_FallbackContent(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.FallbackContent;
        }
        /// <summary>
        /// FallbackContent is cast to DataTemplate, so null clears it and an object of another type
        /// throws InvalidCastException.
        /// </summary>
        private void set_38_AnimatedVisualPlayer_FallbackContent(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            that.FallbackContent = (global::Microsoft.UI.Xaml.DataTemplate)Value;
        }
        /// <summary>
        /// IsAnimatedVisualLoaded and IsPlaying have getters only and return boxed bools.
        /// </summary>
        private object get_39_AnimatedVisualPlayer_IsAnimatedVisualLoaded(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.IsAnimatedVisualLoaded;
        }
        private object get_40_AnimatedVisualPlayer_IsPlaying(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.IsPlaying;
        }
        private object get_41_AnimatedVisualPlayer_PlaybackRate(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.PlaybackRate;
        }
        /// <summary>
        /// PlaybackRate unboxes to double. A boxed int 2 throws InvalidCastException, and a boxed
        /// 2.0 is assigned.
        /// </summary>
        private void set_41_AnimatedVisualPlayer_PlaybackRate(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            that.PlaybackRate = (double)Value;
        }
        /// <summary>
        /// ProgressObject has a getter only.
        /// </summary>
        private object get_42_AnimatedVisualPlayer_ProgressObject(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.ProgressObject;
        }
        private object get_43_AnimatedVisualPlayer_Stretch(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            return that.Stretch;
        }
        /// <summary>
        /// Stretch unboxes to the Media Stretch enum, shared with other media types in the
        /// platform.
        /// </summary>
        private void set_43_AnimatedVisualPlayer_Stretch(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer that = (global::Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer)instance;
            that.Stretch = (global::Microsoft.UI.Xaml.Media.Stretch)Value;
        }
        /// <summary>
        /// Accessors for EmptyNotificationsAnimation. FrameCount, Framerate, Duration and Markers
        /// all have getters only, so the animation's values can be read here but not written.
        /// </summary>
        private object get_44_EmptyNotificationsAnimation_FrameCount(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation that = (global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation)instance;
            return that.FrameCount;
        }
        private object get_45_EmptyNotificationsAnimation_Framerate(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation that = (global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation)instance;
            return that.Framerate;
        }
        private object get_46_EmptyNotificationsAnimation_Duration(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation that = (global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation)instance;
            return that.Duration;
        }
        /// <summary>
        /// Markers is returned as the object the animation exposes, with no copy made in this
        /// method.
        /// </summary>
        private object get_47_EmptyNotificationsAnimation_Markers(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation that = (global::Obvoto.BaseClasses.WinUI.Notifications.AnimatedVisuals.EmptyNotificationsAnimation)instance;
            return that.Markers;
        }
        /// <summary>
        /// Accessors for NotificationFeedItemControl. Its ViewModel type is
        /// NotificationFeedItemViewModel, a different type from the feed view model used by the
        /// bell and flyout.
        /// </summary>
        private object get_48_NotificationFeedItemControl_ViewModel(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemControl that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemControl)instance;
            return that.ViewModel;
        }
        /// <summary>
        /// A null Value passes the reference cast and clears the item's ViewModel.
        /// </summary>
        private void set_48_NotificationFeedItemControl_ViewModel(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemControl that = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemControl)instance;
            that.ViewModel = (global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemViewModel)Value;
        }
        /// <summary>
        /// Accessors for CopyButton.TextToCopy. The string cast accepts null, and any non-string
        /// Value throws InvalidCastException.
        /// </summary>
        private object get_49_CopyButton_TextToCopy(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyButton that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyButton)instance;
            return that.TextToCopy;
        }
        private void set_49_CopyButton_TextToCopy(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyButton that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyButton)instance;
            that.TextToCopy = (string)Value;
        }
        /// <summary>
        /// Accessors for CopyControl. Header takes any FrameworkElement subclass, and TextToCopy
        /// takes a string.
        /// </summary>
        private object get_50_CopyControl_Header(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl)instance;
            return that.Header;
        }
        /// <summary>
        /// The reference cast lets null clear the Header, and an object that is not a
        /// FrameworkElement throws InvalidCastException.
        /// </summary>
        private void set_50_CopyControl_Header(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl)instance;
            that.Header = (global::Microsoft.UI.Xaml.FrameworkElement)Value;
        }
        private object get_51_CopyControl_TextToCopy(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl)instance;
            return that.TextToCopy;
        }
        /// <summary>
        /// TextToCopy follows the same string cast rules as CopyButton.TextToCopy.
        /// </summary>
        private void set_51_CopyControl_TextToCopy(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.CopyControl)instance;
            that.TextToCopy = (string)Value;
        }
        /// <summary>
        /// Accessors for EditableTextBlock. Text and ContextMenuEditOptionName are strings, the two
        /// style members are Style, and TextAlignment is an enum.
        /// </summary>
        private object get_52_EditableTextBlock_Text(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            return that.Text;
        }
        private void set_52_EditableTextBlock_Text(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            that.Text = (string)Value;
        }
        /// <summary>
        /// IsEditing has a getter only, so this class can read the editing state but not change it.
        /// </summary>
        private object get_53_EditableTextBlock_IsEditing(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            return that.IsEditing;
        }
        private object get_54_EditableTextBlock_TextBlockStyle(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            return that.TextBlockStyle;
        }
        /// <summary>
        /// TextBlockStyle and TextBoxStyle each take a Style through a reference cast, so null
        /// clears either one independently.
        /// </summary>
        private void set_54_EditableTextBlock_TextBlockStyle(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            that.TextBlockStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_55_EditableTextBlock_TextBoxStyle(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            return that.TextBoxStyle;
        }
        private void set_55_EditableTextBlock_TextBoxStyle(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            that.TextBoxStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_56_EditableTextBlock_TextAlignment(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            return that.TextAlignment;
        }
        /// <summary>
        /// TextAlignment unboxes to the platform TextAlignment enum, and a null Value throws
        /// NullReferenceException.
        /// </summary>
        private void set_56_EditableTextBlock_TextAlignment(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            that.TextAlignment = (global::Microsoft.UI.Xaml.TextAlignment)Value;
        }
        private object get_57_EditableTextBlock_ContextMenuEditOptionName(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            return that.ContextMenuEditOptionName;
        }
        /// <summary>
        /// ContextMenuEditOptionName is a string, and null passes the cast.
        /// </summary>
        private void set_57_EditableTextBlock_ContextMenuEditOptionName(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock that = (global::Obvoto.BaseClasses.WinUI.Ui.Controls.EditableTextBlock)instance;
            that.ContextMenuEditOptionName = (string)Value;
        }
        /// <summary>
        /// Accessors for IconGlyph.Name. The string cast accepts null, and any other type throws
        /// InvalidCastException.
        /// </summary>
        private object get_58_IconGlyph_Name(object instance)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph)instance;
            return that.Name;
        }
        private void set_58_IconGlyph_Name(object instance, object Value)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph that = (global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconGlyph)instance;
            that.Name = (string)Value;
        }
        /// <summary>
        /// Accessors for the platform PipsPager. MaxVisiblePips, NumberOfPages and
        /// SelectedPageIndex unbox to int, and the other setters use enums or Style.
        /// </summary>
        private object get_59_PipsPager_MaxVisiblePips(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.MaxVisiblePips;
        }
        /// <summary>
        /// A boxed int is required, so a boxed double 5.0 throws InvalidCastException, while a
        /// boxed int 5 is assigned.
        /// </summary>
        private void set_59_PipsPager_MaxVisiblePips(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.MaxVisiblePips = (int)Value;
        }
        private object get_60_PipsPager_NextButtonVisibility(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.NextButtonVisibility;
        }
        /// <summary>
        /// NextButtonVisibility and PreviousButtonVisibility share the PipsPagerButtonVisibility
        /// enum, so one boxed value can be passed to either setter.
        /// </summary>
        private void set_60_PipsPager_NextButtonVisibility(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.NextButtonVisibility = (global::Microsoft.UI.Xaml.Controls.PipsPagerButtonVisibility)Value;
        }
        private object get_61_PipsPager_NumberOfPages(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.NumberOfPages;
        }
        private void set_61_PipsPager_NumberOfPages(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.NumberOfPages = (int)Value;
        }
        private object get_62_PipsPager_Orientation(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.Orientation;
        }
        /// <summary>
        /// Orientation unboxes to the Controls Orientation enum.
        /// </summary>
        private void set_62_PipsPager_Orientation(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        private object get_63_PipsPager_PreviousButtonVisibility(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.PreviousButtonVisibility;
        }
        private void set_63_PipsPager_PreviousButtonVisibility(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.PreviousButtonVisibility = (global::Microsoft.UI.Xaml.Controls.PipsPagerButtonVisibility)Value;
        }
        private object get_64_PipsPager_NextButtonStyle(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.NextButtonStyle;
        }
        /// <summary>
        /// NextButtonStyle, NormalPipStyle, PreviousButtonStyle and SelectedPipStyle all take Style
        /// through a reference cast, and null clears each one.
        /// </summary>
        private void set_64_PipsPager_NextButtonStyle(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.NextButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_65_PipsPager_NormalPipStyle(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.NormalPipStyle;
        }
        private void set_65_PipsPager_NormalPipStyle(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.NormalPipStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_66_PipsPager_PreviousButtonStyle(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.PreviousButtonStyle;
        }
        private void set_66_PipsPager_PreviousButtonStyle(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.PreviousButtonStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        private object get_67_PipsPager_SelectedPageIndex(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.SelectedPageIndex;
        }
        /// <summary>
        /// SelectedPageIndex is unboxed as an int. This method does not check it against
        /// NumberOfPages, so it passes the value straight to the control.
        /// </summary>
        private void set_67_PipsPager_SelectedPageIndex(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.SelectedPageIndex = (int)Value;
        }
        private object get_68_PipsPager_SelectedPipStyle(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.SelectedPipStyle;
        }
        private void set_68_PipsPager_SelectedPipStyle(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.SelectedPipStyle = (global::Microsoft.UI.Xaml.Style)Value;
        }
        /// <summary>
        /// TemplateSettings has a getter only, as with ProgressBar and InfoBadge.
        /// </summary>
        private object get_69_PipsPager_TemplateSettings(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.TemplateSettings;
        }
        private object get_70_PipsPager_WrapMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            return that.WrapMode;
        }
        /// <summary>
        /// WrapMode unboxes to PipsPagerWrapMode, and a null Value throws NullReferenceException.
        /// </summary>
        private void set_70_PipsPager_WrapMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.PipsPager that = (global::Microsoft.UI.Xaml.Controls.PipsPager)instance;
            that.WrapMode = (global::Microsoft.UI.Xaml.Controls.PipsPagerWrapMode)Value;
        }
        /// <summary>
        /// Accessors for the platform ItemsRepeater. This group ends with ItemsSourceView, which
        /// has a getter only.
        /// </summary>
        private object get_71_ItemsRepeater_ItemTemplate(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.ItemTemplate;
        }
        /// <summary>
        /// Value is assigned without any cast, so the property takes object, and this setter
        /// accepts anything, including null, without throwing.
        /// </summary>
        private void set_71_ItemsRepeater_ItemTemplate(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.ItemTemplate = Value;
        }
        private object get_72_ItemsRepeater_Layout(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.Layout;
        }
        /// <summary>
        /// Layout is cast to the Controls Layout base type, so any layout subclass or null is
        /// accepted.
        /// </summary>
        private void set_72_ItemsRepeater_Layout(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.Layout = (global::Microsoft.UI.Xaml.Controls.Layout)Value;
        }
        private object get_73_ItemsRepeater_Background(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.Background;
        }
        /// <summary>
        /// Background takes any Brush subclass, and null clears it.
        /// </summary>
        private void set_73_ItemsRepeater_Background(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.Background = (global::Microsoft.UI.Xaml.Media.Brush)Value;
        }
        private object get_74_ItemsRepeater_HorizontalCacheLength(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.HorizontalCacheLength;
        }
        /// <summary>
        /// HorizontalCacheLength unboxes to double. A boxed int 2 throws InvalidCastException, and
        /// a boxed 2.0 is assigned.
        /// </summary>
        private void set_74_ItemsRepeater_HorizontalCacheLength(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.HorizontalCacheLength = (double)Value;
        }
        private object get_75_ItemsRepeater_ItemTransitionProvider(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.ItemTransitionProvider;
        }
        /// <summary>
        /// ItemTransitionProvider is cast to ItemCollectionTransitionProvider, so null clears it
        /// and an unrelated type throws InvalidCastException.
        /// </summary>
        private void set_75_ItemsRepeater_ItemTransitionProvider(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.ItemTransitionProvider = (global::Microsoft.UI.Xaml.Controls.ItemCollectionTransitionProvider)Value;
        }
        private object get_76_ItemsRepeater_ItemsSource(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.ItemsSource;
        }
        /// <summary>
        /// The cast to object never fails, so any Value, including null, is assigned to
        /// ItemsSource.
        /// </summary>
        private void set_76_ItemsRepeater_ItemsSource(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.ItemsSource = (object)Value;
        }
        /// <summary>
        /// ItemsSourceView has a getter only and returns the repeater's current view object, which
        /// this class never sets.
        /// </summary>
        private object get_77_ItemsRepeater_ItemsSourceView(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.ItemsRepeater that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.ItemsSourceView;
        }
    }
}
