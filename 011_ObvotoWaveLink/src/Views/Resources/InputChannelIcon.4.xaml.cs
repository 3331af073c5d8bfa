/*
 * Keeps the visual parts of the InputChannelIcon user control in step with the control's own
 * properties and with static converter helpers. Changes enter through Update_ and the per-property
 * Update_ methods. These do not touch any element directly: they record the matching Invoke_
 * method in PendingFunctionBindings under a fixed string key, so each derived value is queued once
 * however many property paths lead to it. CompleteUpdate then swaps out that dictionary, runs
 * every queued Invoke_ with the same phase, and drains UnloadedElementsToUpdate. Each Invoke_
 * fetches its input through a TryGet_ helper, computes a value through dataRoot or the Converters
 * class, and writes it to its element or, when that element is null, to a deferred-value field.
 * Registering and writing happen only when phase has bit 0, 30 or 31 set.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using System.Collections.Generic;
using System.ComponentModel;

namespace Obvoto.WaveLink.Views.Resources;

public sealed partial class InputChannelIcon : UserControl, INotifyPropertyChanged, IComponentConnector
{
    private partial class InputChannelIcon_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IInputChannelIcon_Bindings
    {
        /// <summary>
        /// Recomputes the badge margin from the control's requested size. If TryGet_RequestedSize
        /// returns false, the method returns before any write, so the Border keeps whatever margin
        /// it last had. The margin is computed before the phase test, so dataRoot.ToBadgeMargin
        /// runs even in a phase that then writes nothing.
        /// </summary>
        private void Invoke_M_ToBadgeMargin_3709448046(int phase)
        {
            global::Obvoto.WaveLink.DataTypes.StackSize objAsNotNullCast;

            if (!TryGet_RequestedSize(out objAsNotNullCast))
            {
                return;
            }
            global::Microsoft.UI.Xaml.Thickness xamlMemberFunctionResult =
                dataRoot.ToBadgeMargin(objAsNotNullCast);
            // The mask is bits 0, 30 and 31, and any one of them admits the write. For example,
            // phase 1 gives 1 & mask = 1 and proceeds, while phase 2 gives 0 and skips. Because 1
            // << 31 is the int sign bit, a negative phase such as int.MinValue also passes.
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // When obj35 is null, the value goes into obj35MarginDeferredValue instead of
                // being dropped; that field holds only the latest value, since a later call
                // overwrites it.
                if (obj35 != (global::Microsoft.UI.Xaml.Controls.Border)null)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Margin(obj35, xamlMemberFunctionResult);
                }
                else
                {
                    obj35MarginDeferredValue = xamlMemberFunctionResult;
                }
            }
        }
        /// <summary>
        /// Works like the margin binding and targets the same Border obj35. Margin and corner
        /// radius are separate bindings queued under separate keys, but both come from
        /// RequestedSize, so one size change updates both.
        /// </summary>
        private void Invoke_M_ToBadgeCornerRadius_3709448046(int phase)
        {
            global::Obvoto.WaveLink.DataTypes.StackSize objAsNotNullCast;

            if (!TryGet_RequestedSize(out objAsNotNullCast))
            {
                return;
            }
            global::Microsoft.UI.Xaml.CornerRadius xamlMemberFunctionResult =
                dataRoot.ToBadgeCornerRadius(objAsNotNullCast);
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if (obj35 != (global::Microsoft.UI.Xaml.Controls.Border)null)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Border_CornerRadius(obj35, xamlMemberFunctionResult);
                }
                else
                {
                    // Kept in its own field, separate from the margin's deferred value, so a null
                    // Border loses neither of the two results.
                    obj35CornerRadiusDeferredValue = xamlMemberFunctionResult;
                }
            }
        }
        /// <summary>
        /// One double drives three properties of FontIcon obj37: Width, Height and FontSize all
        /// receive the same number. A result of 12, for example, yields a 12 by 12 icon with font
        /// size 12.
        /// </summary>
        private void Invoke_M_ToBadgeGlyphSize_3709448046(int phase)
        {
            global::Obvoto.WaveLink.DataTypes.StackSize objAsNotNullCast;

            if (!TryGet_RequestedSize(out objAsNotNullCast))
            {
                return;
            }
            double xamlMemberFunctionResult =
                dataRoot.ToBadgeGlyphSize(objAsNotNullCast);
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // Each of the three setters checks obj37 on its own and has its own deferred
                // field, so none of the three values is lost when the icon is absent.
                if (obj37 != (global::Microsoft.UI.Xaml.Controls.FontIcon)null)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Width(obj37, xamlMemberFunctionResult);
                }
                else
                {
                    obj37WidthDeferredValue = xamlMemberFunctionResult;
                }
                if (obj37 != (global::Microsoft.UI.Xaml.Controls.FontIcon)null)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Height(obj37, xamlMemberFunctionResult);
                }
                else
                {
                    obj37HeightDeferredValue = xamlMemberFunctionResult;
                }
                if (obj37 != (global::Microsoft.UI.Xaml.Controls.FontIcon)null)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_FontSize(obj37, xamlMemberFunctionResult);
                }
                else
                {
                    obj37FontSizeDeferredValue = xamlMemberFunctionResult;
                }
            }
        }
        /// <summary>
        /// Colours the first item's glyph. Unlike the size bindings, its input is a Guid from
        /// TryGet_FirstItemGlyphIconId, and the conversion is the static
        /// Converters.IconIdToForegroundColor with no call through dataRoot. The result is set as
        /// the Color of SolidColorBrush obj39 rather than on an element property.
        /// </summary>
        private void Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToForegroundColor_2237275698(int phase)
        {
            global::System.Guid objAsNotNullCast;

            if (!TryGet_FirstItemGlyphIconId(out objAsNotNullCast))
            {
                return;
            }
            global::Windows.UI.Color xamlMemberFunctionResult =
                global::Obvoto.WaveLink.Views.Resources.Converters.Converters.IconIdToForegroundColor(objAsNotNullCast);
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                if (obj39 != (global::Microsoft.UI.Xaml.Media.SolidColorBrush)null)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Media_SolidColorBrush_Color(obj39, xamlMemberFunctionResult);
                }
                else
                {
                    obj39ColorDeferredValue = xamlMemberFunctionResult;
                }
            }
        }
        /// <summary>
        /// Runs the queued bindings, then processes pending unloaded elements. The dictionary is
        /// replaced before the loop because enumerating a Dictionary while it is modified throws
        /// InvalidOperationException. A binding that queues further work during its run adds it to
        /// the new dictionary, where it waits for the next CompleteUpdate instead of running now.
        /// </summary>
        private void CompleteUpdate(int phase)
        {
            var pendingEntries = PendingFunctionBindings;
            PendingFunctionBindings = new Dictionary<string, InvokeFunctionDelegate>();
            // .NET does not specify Dictionary enumeration order, so the queued bindings should
            // not depend on running in the order they were registered.
            foreach (InvokeFunctionDelegate pendingBinding in pendingEntries.Values)
            {
                pendingBinding(phase);
            }
            // Count is re-read on each pass, so an element enqueued while another is processed is
            // handled in this same call, and the queue is empty on return.
            while (UnloadedElementsToUpdate.Count > 0)
            {
                UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
            }
        }

        /// <summary>
        /// Full refresh from the root control. Listener bookkeeping is updated first, even when obj
        /// is null. Instance-property paths run only for a non-null obj with a matching phase. The
        /// static converter, layout and icon-definition paths after that block run regardless of
        /// obj, though each still applies its own phase check. All of this only queues work; the
        /// CompleteUpdate call at the end is what computes and writes values.
        /// </summary>
        private void Update_(global::Obvoto.WaveLink.Views.Resources.InputChannelIcon obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_(obj);
            if ((global::Microsoft.UI.Xaml.Controls.UserControl)obj != (global::Microsoft.UI.Xaml.Controls.UserControl)null && (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                // Order here barely affects results because each call only registers a keyed
                // entry. ToControlSize, for instance, is registered both inside
                // Update_RequestedSize and by the next line, and the shared key leaves a single
                // entry.
                Update_RequestedSize(obj.RequestedSize, phase);
                Update_M_ToControlSize_3709448046(phase);
                Update_InputChannels(obj.InputChannels, phase);
                Update_SelectedIcon(obj.SelectedIcon, phase);
                Update_M_HasSingleBitmapItem_1133047904(phase);
                Update_M_GetFirstItemBackgroundBrush_2747841909(phase);
                Update_M_ToCornerRadius_3709448046(phase);
                Update_M_HasSingleGlyphItem_1133047904(phase);
                // Presence contributes only through its AllInputsPresent value, which leads to the
                // input icon opacity binding.
                Update_Presence(obj.Presence, phase);
                Update_M_ToItemSpacing_3709448046(phase);
                Update_M_ToIconGlyphSize_3709448046(phase);
                Update_M_GetItemAtIndex_3452614544(phase);
                Update_M_GetItemAtIndex_3452614543(phase);
                Update_M_GetItemAtIndex_3452614542(phase);
                Update_M_GetItemAtIndex_3452614541(phase);
                Update_M_ToMoreAppsCornerRadius_3709448046(phase);
                Update_M_ToMoreAppsTextSize_3709448046(phase);
                Update_M_AdditionalItemsText_2586893939(phase);
                // The Guid passed here feeds the three converter bindings with suffix 2237275698,
                // which colour the first item's glyph and its background.
                Update_FirstItemGlyphIconId(obj.FirstItemGlyphIconId, phase);
                Update_M_ToBadgePlateSize_3709448046(phase);
                Update_M_ToBadgeMargin_3709448046(phase);
                Update_FirstItemShowsWaveCastBadge(obj.FirstItemShowsWaveCastBadge, phase);
                Update_M_ToBadgeCornerRadius_3709448046(phase);
                Update_M_ToBadgeGlyphSize_3709448046(phase);
            }
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_3492713404(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3598445819(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3798169696(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_1425224706(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasCustomIcon_2747841909(phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2747841909(phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2747841909(phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToForegroundColor_2747841909(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_1425224706(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_2659333122(phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2237275698(phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2237275698(phase);
            // These three values are static members or a fixed string rather than properties of
            // obj, so they are pushed even when obj is null.
            Update_Obvoto_WaveLink_Views_Resources_Icons_IconDefinitions_WaveCastAccentColor(global::Obvoto.WaveLink.Views.Resources.Icons.IconDefinitions.WaveCastAccentColor, phase);
            Update_Obvoto_Icons_ObvotoIcons_LogoWaveCast_Outlined_S("\uEE04", phase);
            Update_Obvoto_WaveLink_Views_Resources_Icons_IconDefinitions_WaveCastBadgeGlyphColor(global::Obvoto.WaveLink.Views.Resources.Icons.IconDefinitions.WaveCastBadgeGlyphColor, phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToForegroundColor_2237275698(phase);
            // Must come last so that everything queued above runs in this pass; calling it earlier
            // would leave later registrations waiting in the new dictionary until another update.
            CompleteUpdate(phase);
        }
        /// <summary>
        /// The obj value is not read here. Each size-derived Invoke_ re-fetches the size through
        /// TryGet_RequestedSize when CompleteUpdate runs it. A size change therefore queues all ten
        /// size-derived bindings, from control size through badge glyph size.
        /// </summary>
        private void Update_RequestedSize(global::Obvoto.WaveLink.DataTypes.StackSize obj, int phase)
        {
            Update_M_ToControlSize_3709448046(phase);
            Update_M_ToCornerRadius_3709448046(phase);
            Update_M_ToItemSpacing_3709448046(phase);
            Update_M_ToIconGlyphSize_3709448046(phase);
            Update_M_ToMoreAppsCornerRadius_3709448046(phase);
            Update_M_ToMoreAppsTextSize_3709448046(phase);
            Update_M_ToBadgePlateSize_3709448046(phase);
            Update_M_ToBadgeMargin_3709448046(phase);
            Update_M_ToBadgeCornerRadius_3709448046(phase);
            Update_M_ToBadgeGlyphSize_3709448046(phase);
        }
        /// <summary>
        /// Only registers; Invoke_M_ToControlSize runs later from CompleteUpdate. Assigning the
        /// same key twice stores the same delegate, so the binding still runs once per pass.
        /// </summary>
        private void Update_M_ToControlSize_3709448046(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_ToControlSize_3709448046"] =
                    Invoke_M_ToControlSize_3709448046;
                PendingFunctionBindings["M_ToControlSize_3709448046"] =
                    Invoke_M_ToControlSize_3709448046;
            }
        }
        /// <summary>
        /// UpdateChildListeners_InputChannels receives the new collection before the null test, so
        /// it is called even when InputChannels is set to null. Count is read only for a non-null
        /// collection.
        /// </summary>
        private void Update_InputChannels(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.WaveLink.ViewModels.MixingTable.IAsyncInputDescription> obj, int phase)
        {
            bindingsTracking.UpdateChildListeners_InputChannels(obj);
            if (obj != null && (phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                Update_InputChannels_Count(obj.Count, phase);
            }
        }
        /// <summary>
        /// Queues every binding that depends on how many input channels there are. The count itself
        /// is not passed on, since each Invoke_ reads what it needs when it runs.
        /// </summary>
        private void Update_InputChannels_Count(int obj, int phase)
        {
            Update_M_HasSingleBitmapItem_1133047904(phase);
            Update_M_HasSingleGlyphItem_1133047904(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3598445819(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3798169696(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_1425224706(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_1425224706(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_2659333122(phase);
            Update_M_AdditionalItemsText_2586893939(phase);
        }
        /// <summary>
        /// A SelectedIcon change queues the single-item checks, the first item background brush,
        /// the custom-icon test and the converters with suffix 2747841909. Several of these are
        /// also queued by Update_InputChannels_Count, and the shared keys keep one entry each.
        /// </summary>
        private void Update_SelectedIcon(global::System.Guid obj, int phase)
        {
            Update_M_HasSingleBitmapItem_1133047904(phase);
            Update_M_GetFirstItemBackgroundBrush_2747841909(phase);
            Update_M_HasSingleGlyphItem_1133047904(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3598445819(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3798169696(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_1425224706(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasCustomIcon_2747841909(phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2747841909(phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2747841909(phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToForegroundColor_2747841909(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_1425224706(phase);
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_2659333122(phase);
        }
        /// <summary>
        /// Like every registration below, this does nothing outside the phase mask and otherwise
        /// overwrites any entry already stored under the same key.
        /// </summary>
        private void Update_M_HasSingleBitmapItem_1133047904(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_HasSingleBitmapItem_1133047904"] =
                    Invoke_M_HasSingleBitmapItem_1133047904;
            }
        }
        private void Update_M_GetFirstItemBackgroundBrush_2747841909(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_GetFirstItemBackgroundBrush_2747841909"] =
                    Invoke_M_GetFirstItemBackgroundBrush_2747841909;
            }
        }
        /// <summary>
        /// Three writes to one key leave one entry, so the corner radius binding runs once per
        /// CompleteUpdate.
        /// </summary>
        private void Update_M_ToCornerRadius_3709448046(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_ToCornerRadius_3709448046"] =
                    Invoke_M_ToCornerRadius_3709448046;
                PendingFunctionBindings["M_ToCornerRadius_3709448046"] =
                    Invoke_M_ToCornerRadius_3709448046;
                PendingFunctionBindings["M_ToCornerRadius_3709448046"] =
                    Invoke_M_ToCornerRadius_3709448046;
            }
        }
        private void Update_M_HasSingleGlyphItem_1133047904(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_HasSingleGlyphItem_1133047904"] =
                    Invoke_M_HasSingleGlyphItem_1133047904;
            }
        }
        /// <summary>
        /// Only AllInputsPresent is read from Presence on this path, and only inside the phase
        /// test.
        /// </summary>
        private void Update_Presence(global::Obvoto.WaveLink.ViewModels.MixingTable.InputPresence obj, int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                Update_Presence_AllInputsPresent(obj.AllInputsPresent, phase);
            }
        }
        /// <summary>
        /// The bool itself is not forwarded; it only triggers queuing of the opacity binding, which
        /// recomputes its value when run.
        /// </summary>
        private void Update_Presence_AllInputsPresent(bool obj, int phase)
        {
            Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_3492713404(phase);
        }
        private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_3492713404(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_3492713404"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_3492713404;
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_3492713404"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIcon_M_ToInputIconOpacity_3492713404;
            }
        }
        private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3598445819(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3598445819"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3598445819;
            }
        }
        /// <summary>
        /// Six writes to the same key still produce one queued call to Invoke_M_ToItemSpacing.
        /// </summary>
        private void Update_M_ToItemSpacing_3709448046(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_ToItemSpacing_3709448046"] =
                    Invoke_M_ToItemSpacing_3709448046;
                PendingFunctionBindings["M_ToItemSpacing_3709448046"] =
                    Invoke_M_ToItemSpacing_3709448046;
                PendingFunctionBindings["M_ToItemSpacing_3709448046"] =
                    Invoke_M_ToItemSpacing_3709448046;
                PendingFunctionBindings["M_ToItemSpacing_3709448046"] =
                    Invoke_M_ToItemSpacing_3709448046;
                PendingFunctionBindings["M_ToItemSpacing_3709448046"] =
                    Invoke_M_ToItemSpacing_3709448046;
                PendingFunctionBindings["M_ToItemSpacing_3709448046"] =
                    Invoke_M_ToItemSpacing_3709448046;
            }
        }
        private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3798169696(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3798169696"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_3798169696;
            }
        }
        private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_1425224706(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_1425224706"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_1425224706;
            }
        }
        private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasCustomIcon_2747841909(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasCustomIcon_2747841909"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasCustomIcon_2747841909;
            }
        }
        private void Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2747841909(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2747841909"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2747841909;
            }
        }
        /// <summary>
        /// As with item spacing, the repeated assignments collapse into one entry, and the glyph
        /// size is computed once per pass.
        /// </summary>
        private void Update_M_ToIconGlyphSize_3709448046(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_ToIconGlyphSize_3709448046"] =
                    Invoke_M_ToIconGlyphSize_3709448046;
                PendingFunctionBindings["M_ToIconGlyphSize_3709448046"] =
                    Invoke_M_ToIconGlyphSize_3709448046;
                PendingFunctionBindings["M_ToIconGlyphSize_3709448046"] =
                    Invoke_M_ToIconGlyphSize_3709448046;
                PendingFunctionBindings["M_ToIconGlyphSize_3709448046"] =
                    Invoke_M_ToIconGlyphSize_3709448046;
                PendingFunctionBindings["M_ToIconGlyphSize_3709448046"] =
                    Invoke_M_ToIconGlyphSize_3709448046;
                PendingFunctionBindings["M_ToIconGlyphSize_3709448046"] =
                    Invoke_M_ToIconGlyphSize_3709448046;
            }
        }
        private void Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2747841909(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2747841909"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2747841909;
            }
        }
        private void Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToForegroundColor_2747841909(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToForegroundColor_2747841909"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToForegroundColor_2747841909;
            }
        }
        /// <summary>
        /// The four GetItemAtIndex bindings differ only in their numeric suffix and are registered
        /// by four separate methods. Update_InputChannels_Count does not queue them; here they are
        /// queued from Update_.
        /// </summary>
        private void Update_M_GetItemAtIndex_3452614544(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_GetItemAtIndex_3452614544"] =
                    Invoke_M_GetItemAtIndex_3452614544;
                PendingFunctionBindings["M_GetItemAtIndex_3452614544"] =
                    Invoke_M_GetItemAtIndex_3452614544;
                PendingFunctionBindings["M_GetItemAtIndex_3452614544"] =
                    Invoke_M_GetItemAtIndex_3452614544;
                PendingFunctionBindings["M_GetItemAtIndex_3452614544"] =
                    Invoke_M_GetItemAtIndex_3452614544;
            }
        }
        private void Update_M_GetItemAtIndex_3452614543(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_GetItemAtIndex_3452614543"] =
                    Invoke_M_GetItemAtIndex_3452614543;
                PendingFunctionBindings["M_GetItemAtIndex_3452614543"] =
                    Invoke_M_GetItemAtIndex_3452614543;
                PendingFunctionBindings["M_GetItemAtIndex_3452614543"] =
                    Invoke_M_GetItemAtIndex_3452614543;
            }
        }
        private void Update_M_GetItemAtIndex_3452614542(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_GetItemAtIndex_3452614542"] =
                    Invoke_M_GetItemAtIndex_3452614542;
                PendingFunctionBindings["M_GetItemAtIndex_3452614542"] =
                    Invoke_M_GetItemAtIndex_3452614542;
            }
        }
        private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_1425224706(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_1425224706"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithCount_1425224706;
            }
        }
        /// <summary>
        /// This one has a single registration, unlike its three siblings, but it ends in the same
        /// one-entry state.
        /// </summary>
        private void Update_M_GetItemAtIndex_3452614541(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_GetItemAtIndex_3452614541"] =
                    Invoke_M_GetItemAtIndex_3452614541;
            }
        }
        private void Update_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_2659333122(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_2659333122"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_InputChannelIconLayout_M_HasNonCustomIconWithAtLeastCount_2659333122;
            }
        }
        /// <summary>
        /// The MoreApps corner radius and text size are queued both from Update_RequestedSize and
        /// from Update_.
        /// </summary>
        private void Update_M_ToMoreAppsCornerRadius_3709448046(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_ToMoreAppsCornerRadius_3709448046"] =
                    Invoke_M_ToMoreAppsCornerRadius_3709448046;
            }
        }
        private void Update_M_ToMoreAppsTextSize_3709448046(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_ToMoreAppsTextSize_3709448046"] =
                    Invoke_M_ToMoreAppsTextSize_3709448046;
            }
        }
        /// <summary>
        /// The additional-items text is queued from Update_InputChannels_Count and from Update_, so
        /// it follows changes in the channel count.
        /// </summary>
        private void Update_M_AdditionalItemsText_2586893939(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_AdditionalItemsText_2586893939"] =
                    Invoke_M_AdditionalItemsText_2586893939;
            }
        }
        /// <summary>
        /// The Guid is not forwarded. Each of the three converter bindings reads its input through
        /// TryGet_FirstItemGlyphIconId when run, as the foreground-colour binding above does, and
        /// is skipped if that returns false.
        /// </summary>
        private void Update_FirstItemGlyphIconId(global::System.Guid obj, int phase)
        {
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2237275698(phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2237275698(phase);
            Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToForegroundColor_2237275698(phase);
        }
        private void Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2237275698(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2237275698"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToBackgroundColor_2237275698;
            }
        }
        private void Update_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2237275698(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2237275698"] =
                    Invoke_Obvoto_WaveLink_Views_Resources_Converters_Converters_M_IconIdToGlyph_2237275698;
            }
        }
        /// <summary>
        /// Badge plate size is queued from RequestedSize along with margin, corner radius and glyph
        /// size, so all four badge measurements are refreshed in the same CompleteUpdate.
        /// </summary>
        private void Update_M_ToBadgePlateSize_3709448046(int phase)
        {
            if ((phase & ((1 << 0) | (1 << 30) | (1 << 31))) != 0)
            {
                PendingFunctionBindings["M_ToBadgePlateSize_3709448046"] =
                    Invoke_M_ToBadgePlateSize_3709448046;
                PendingFunctionBindings["M_ToBadgePlateSize_3709448046"] =
                    Invoke_M_ToBadgePlateSize_3709448046;
            }
        }
    }
}
