/*
 * Keeps one soundboard pad tile in step with its SoundPadViewModel. Update_ reads each view-model
 * property and hands it to a per-property Update_ method. That method either writes the value
 * straight onto an element, such as text, an automation name or a bool-to-Visibility mapping, or
 * queues a page helper call in PendingFunctionBindings. Update_ then queues every helper call once
 * more and ends with CompleteUpdate, which runs each queued Invoke_ method and then works through
 * UnloadedElementsToUpdate. Each Invoke_ re-reads its inputs from dataRoot through the TryGet_
 * readers and writes the helper's result onto one or more elements, and nearly every write is
 * gated on the phase bit mask.
 */
namespace Obvoto.WaveLink.Views.Navigation
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;
    using Microsoft.UI.Text;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Automation.Peers;
    using Microsoft.UI.Xaml.Controls.Primitives;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Input;
    using Windows.UI;
    using Windows.Foundation;
    using Windows.Foundation.Collections;

    partial class NavigationPageSoundboard
    {
        private partial class NavigationPageSoundboard_obj115_Bindings :
            global::Microsoft.UI.Xaml.IDataTemplateExtension,
            global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
            global::Microsoft.UI.Xaml.Markup.IComponentConnector,
            NavigationPageSoundboard.INavigationPageSoundboard_Bindings
        {
            /// <summary>
            /// Root reader behind every TryGet_ property read: it returns dataRoot as it is and
            /// reports success even when dataRoot is null, so each caller does its own null check.
            /// </summary>
            private bool TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel val)
            {
                val = dataRoot;
                return true;
            }
            /// <summary>
            /// Yields false and returns false when dataRoot is null, which makes each Invoke_
            /// caller return early and leave its elements as they were; the other property readers
            /// below follow the same pattern.
            /// </summary>
            private bool TryGet_IsFileMissing(out System.Boolean val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.IsFileMissing;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// Success depends only on dataRoot being non-null, so a null HotkeyDisplayString still
            /// returns true and reaches ShortcutLineVisibility as null.
            /// </summary>
            private bool TryGet_HotkeyDisplayString(out global::System.String val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.HotkeyDisplayString;
                    return true;
                }
                val = default(global::System.String);
                return false;
            }
            private bool TryGet_IsSelected(out System.Boolean val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.IsSelected;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// A null Label also counts as success here; Update_Label's own null check only decides
            /// whether the name helpers get queued from that setter.
            /// </summary>
            private bool TryGet_Label(out System.String val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.Label;
                    return true;
                }
                val = default(global::System.String);
                return false;
            }
            private bool TryGet_IsPlaying(out System.Boolean val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.IsPlaying;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            private bool TryGet_IsShufflePick(out System.Boolean val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.IsShufflePick;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            private bool TryGet_IsHovered(out System.Boolean val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.IsHovered;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            private bool TryGet_IsActionFocused(out System.Boolean val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.IsActionFocused;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            private bool TryGet_IsDragSource(out System.Boolean val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.IsDragSource;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            private bool TryGet_HasImage(out System.Boolean val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.HasImage;
                    return true;
                }
                val = default(System.Boolean);
                return false;
            }
            /// <summary>
            /// ImagePath passes through as null when it is unset, so ArtworkImage is called with
            /// null for such a pad as long as dataRoot exists.
            /// </summary>
            private bool TryGet_ImagePath(out System.String val)
            {
                if (TryGet_(out global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel _root) && _root != null)
                {
                    val = _root.ImagePath;
                    return true;
                }
                val = default(global::System.String);
                return false;
            }
            /// <summary>
            /// Applies VisibleWhenFalse to IsDropSlot and writes the one result to both obj116 and
            /// obj118, so those two elements always share a visibility.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_2971311912(int phase)
            {
                // Returning early here leaves both elements at their last visibility rather than
                // resetting them.
                if (!TryGet_IsDropSlot(out System.Boolean isDropSlot)) { return; }
                System.Object nVisibleWhenFalseIsDropSlot = NavigationPageSoundboard.VisibleWhenFalse(isDropSlot);
                // The write happens only when phase shares a bit with NOT_PHASED, DATA_CHANGED or
                // bit 0; for example phase 1 passes through the (1 << 0) term alone, even though
                // the helper above has already been called either way.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // This cast unboxes the object the helper returns, so it throws
                    // InvalidCastException unless that object is a boxed Visibility; the same
                    // holds for every Visibility cast from an object helper below.
                    obj116.Visibility = (global::Microsoft.UI.Xaml.Visibility)nVisibleWhenFalseIsDropSlot;
                    obj118.Visibility = (global::Microsoft.UI.Xaml.Visibility)nVisibleWhenFalseIsDropSlot;
                }
            }
            /// <summary>
            /// Gives the label TextBlock obj119 and obj130 the same opacity, computed once from
            /// IsFileMissing.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkOpacity_4114813850(int phase)
            {
                if (!TryGet_IsFileMissing(out System.Boolean isFileMissing)) { return; }
                System.Double nArtworkOpacityIsFileMissing = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.ArtworkOpacity(isFileMissing);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj119.Opacity = (System.Double)nArtworkOpacityIsFileMissing;
                    obj130.Opacity = (System.Double)nArtworkOpacityIsFileMissing;
                }
            }
            /// <summary>
            /// Needs both the hotkey text and the missing-file flag, and failing either read skips
            /// the call. The result sets only the Visibility of obj120, the TextBlock whose Text
            /// Update_HotkeyDisplayString fills.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShortcutLineVisibility_4093114049(int phase)
            {
                if (!TryGet_HotkeyDisplayString(out System.String hotkeyDisplayString)) { return; }
                if (!TryGet_IsFileMissing(out System.Boolean isFileMissing)) { return; }
                System.Object nShortcutLineVisibilityHotkeyDisplayStringIsFileMissing = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.ShortcutLineVisibility(hotkeyDisplayString, isFileMissing);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj120.Visibility = (global::Microsoft.UI.Xaml.Visibility)nShortcutLineVisibilityHotkeyDisplayStringIsFileMissing;
                }
            }
            /// <summary>
            /// Sets obj122's UI Automation item status from IsSelected, alongside the automation
            /// name that the PadTileName binding sets on the same element.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SelectionStatus_2566952768(int phase)
            {
                if (!TryGet_IsSelected(out System.Boolean isSelected)) { return; }
                System.String nSelectionStatusIsSelected = NavigationPageSoundboard.SelectionStatus(isSelected);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetItemStatus(obj122, (System.String)nSelectionStatusIsSelected);
                }
            }
            /// <summary>
            /// Builds obj122's automation name from three inputs. It is queued by changes to Label
            /// when non-null, to IsPlaying and to IsFileMissing, so a change to any one of them
            /// recomputes the whole name.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileName_3853724605(int phase)
            {
                if (!TryGet_Label(out System.String label)) { return; }
                if (!TryGet_IsPlaying(out System.Boolean isPlaying)) { return; }
                if (!TryGet_IsFileMissing(out System.Boolean isFileMissing)) { return; }
                // All three reads must succeed first; with dataRoot null none do, and the previous
                // name stays on obj122.
                System.String nPadTileNameLabelIsPlayingIsFileMissing = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.PadTileName(label, isPlaying, isFileMissing);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(obj122, (System.String)nPadTileNameLabelIsPlayingIsFileMissing);
                }
            }
            /// <summary>
            /// Unlike the visibility helpers, the tooltip object goes to ToolTipService.SetToolTip
            /// exactly as PadTileTooltip returns it, with no cast.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileTooltip_4114813850(int phase)
            {
                if (!TryGet_IsFileMissing(out System.Boolean isFileMissing)) { return; }
                System.Object nPadTileTooltipIsFileMissing = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.PadTileTooltip(isFileMissing);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(obj122, nPadTileTooltipIsFileMissing);
                }
            }
            /// <summary>
            /// Only obj124's Opacity is driven here, from the IsShufflePick flag through
            /// ShufflePickOpacity.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShufflePickOpacity_3388667955(int phase)
            {
                if (!TryGet_IsShufflePick(out System.Boolean isShufflePick)) { return; }
                System.Double nShufflePickOpacityIsShufflePick = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.ShufflePickOpacity(isShufflePick);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj124.Opacity = (System.Double)nShufflePickOpacityIsShufflePick;
                }
            }
            /// <summary>
            /// PadActionsShown and PadActionsOpacity take the same two inputs and both target
            /// obj125. This one sets hit testing and the next sets opacity, so pointer input to
            /// obj125 follows the same hover and focus state as its opacity.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsShown_1589464817(int phase)
            {
                if (!TryGet_IsHovered(out System.Boolean isHovered)) { return; }
                if (!TryGet_IsActionFocused(out System.Boolean isActionFocused)) { return; }
                System.Boolean nPadActionsShownIsHoveredIsActionFocused = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.PadActionsShown(isHovered, isActionFocused);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The bool is written as is: when the helper returns false, obj125 stops being
                    // a hit-test target while staying in the visual tree.
                    obj125.IsHitTestVisible = (System.Boolean)nPadActionsShownIsHoveredIsActionFocused;
                }
            }
            /// <summary>
            /// Recomputed separately from PadActionsShown even though the inputs match, because
            /// each helper is queued and invoked under its own key.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsOpacity_1589464817(int phase)
            {
                if (!TryGet_IsHovered(out System.Boolean isHovered)) { return; }
                if (!TryGet_IsActionFocused(out System.Boolean isActionFocused)) { return; }
                System.Double nPadActionsOpacityIsHoveredIsActionFocused = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.PadActionsOpacity(isHovered, isActionFocused);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj125.Opacity = (System.Double)nPadActionsOpacityIsHoveredIsActionFocused;
                }
            }
            /// <summary>
            /// obj125 also takes its Visibility from IsDragSource, so three separate bindings shape
            /// that element: visibility here, and hit testing and opacity from hover and focus.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_1311540845(int phase)
            {
                if (!TryGet_IsDragSource(out System.Boolean isDragSource)) { return; }
                System.Object nVisibleWhenFalseIsDragSource = NavigationPageSoundboard.VisibleWhenFalse(isDragSource);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj125.Visibility = (global::Microsoft.UI.Xaml.Visibility)nVisibleWhenFalseIsDragSource;
                }
            }
            /// <summary>
            /// One string serves as both the automation name and the tooltip of obj126, so what is
            /// announced and what is shown on hover always match.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditPadName_3923321062(int phase)
            {
                if (!TryGet_Label(out System.String label)) { return; }
                System.String nEditPadNameLabel = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.EditPadName(label);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(obj126, (System.String)nEditPadNameLabel);
                    global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(obj126, nEditPadNameLabel);
                }
            }
            /// <summary>
            /// Same pairing as the edit helper, for obj127 with DeletePadName; both helpers are
            /// queued by Label changes only when the label is non-null.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeletePadName_3923321062(int phase)
            {
                if (!TryGet_Label(out System.String label)) { return; }
                System.String nDeletePadNameLabel = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.DeletePadName(label);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(obj127, (System.String)nDeletePadNameLabel);
                    global::Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(obj127, nDeletePadNameLabel);
                }
            }
            /// <summary>
            /// Combines hover, playback and missing-file state into one visibility that obj132 and
            /// obj133 always share; any of the three property setters queues it.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_TileOverlayVisibility_2008990234(int phase)
            {
                if (!TryGet_IsHovered(out System.Boolean isHovered)) { return; }
                if (!TryGet_IsPlaying(out System.Boolean isPlaying)) { return; }
                if (!TryGet_IsFileMissing(out System.Boolean isFileMissing)) { return; }
                System.Object nTileOverlayVisibilityIsHoveredIsPlayingIsFileMissing = global::Obvoto.WaveLink.Views.Navigation.NavigationPageSoundboard.TileOverlayVisibility(isHovered, isPlaying, isFileMissing);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj132.Visibility = (global::Microsoft.UI.Xaml.Visibility)nTileOverlayVisibilityIsHoveredIsPlayingIsFileMissing;
                    obj133.Visibility = (global::Microsoft.UI.Xaml.Visibility)nTileOverlayVisibilityIsHoveredIsPlayingIsFileMissing;
                }
            }
            /// <summary>
            /// obj136 follows VisibleWhenFalse(IsPlaying), the same helper used for the drop-slot,
            /// drag-source and image flags.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_513801416(int phase)
            {
                if (!TryGet_IsPlaying(out System.Boolean isPlaying)) { return; }
                System.Object nVisibleWhenFalseIsPlaying = NavigationPageSoundboard.VisibleWhenFalse(isPlaying);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj136.Visibility = (global::Microsoft.UI.Xaml.Visibility)nVisibleWhenFalseIsPlaying;
                }
            }
            /// <summary>
            /// obj139 follows VisibleWhenFalse(HasImage), while obj140 gets the picture itself from
            /// the separate ImagePath property.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_313074793(int phase)
            {
                if (!TryGet_HasImage(out System.Boolean hasImage)) { return; }
                System.Object nVisibleWhenFalseHasImage = NavigationPageSoundboard.VisibleWhenFalse(hasImage);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj139.Visibility = (global::Microsoft.UI.Xaml.Visibility)nVisibleWhenFalseHasImage;
                }
            }
            /// <summary>
            /// Turns ImagePath into an ImageSource for obj140. Because Update_ queues it at its
            /// end, each full update calls ArtworkImage again, even when the path is unchanged.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkImage_3202096119(int phase)
            {
                if (!TryGet_ImagePath(out System.String imagePath)) { return; }
                // The result is already typed as ImageSource, so the cast below cannot fail on a
                // non-null value.
                global::Microsoft.UI.Xaml.Media.ImageSource nArtworkImageImagePath = NavigationPageSoundboard.ArtworkImage(imagePath);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj140.Source = (global::Microsoft.UI.Xaml.Media.ImageSource)nArtworkImageImagePath;
                }
            }
            /// <summary>
            /// Runs the queued helper calls first and the unloaded-element refreshes second.
            /// Update_ calls it last so that every property setter has already had its chance to
            /// queue helpers.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                // The current queue is detached before any helper runs.
                System.Collections.Generic.Dictionary<string, NavigationPageSoundboard_obj115_Bindings.InvokeFunctionDelegate> pendingFunctionBindings = PendingFunctionBindings;
                // A fresh dictionary replaces it, so anything queued while the helpers execute
                // lands in the new one and waits for the next CompleteUpdate. Otherwise the
                // dictionary being enumerated below would change, and enumeration would throw
                // InvalidOperationException.
                PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, NavigationPageSoundboard.NavigationPageSoundboard_obj115_Bindings.InvokeFunctionDelegate>();
                // Each key holds one delegate, so a helper queued by several setters in one pass
                // runs once. For example, IsFileMissing and IsPlaying both queue PadTileName, yet
                // it is invoked a single time.
                foreach (NavigationPageSoundboard_obj115_Bindings.InvokeFunctionDelegate functionInfo in pendingFunctionBindings.Values)
                {
                    functionInfo(phase);
                }
                // Drains the queue fully; each dequeued element goes to UpdateUnloadedElement, and
                // the loop ends only when the queue is empty.
                while (UnloadedElementsToUpdate.Count > 0)
                {
                    UpdateUnloadedElement(UnloadedElementsToUpdate.Dequeue());
                }
                
            }
            /// <summary>
            /// Full refresh for the given view model: property values are pushed in a fixed order,
            /// the view model is handed out as Tag and CommandParameter, every helper is queued
            /// whatever changed, and CompleteUpdate runs them.
            /// </summary>
            private void Update_(global::Obvoto.WaveLink.ViewModels.Soundboard.SoundPadViewModel obj, int phase)
            {
                // Runs before the null check, so it is reached for a null obj as well.
                this.bindingsTracking.UpdateChildListeners_(obj);
                // With a null view model no property setter runs, so directly bound values keep
                // what they had. The helpers below are still queued, and their Invoke_ methods
                // return early whenever dataRoot is null.
                if (obj != null)
                {
                    // The order matters only for queuing: setters that queue the same helper
                    // overwrite one dictionary entry, so running them in a different order yields
                    // the same set of calls.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsDragSource(obj.IsDragSource, phase);
                        Update_IsDropSlot(obj.IsDropSlot, phase);
                        Update_Label(obj.Label, phase);
                        Update_IsFileMissing(obj.IsFileMissing, phase);
                        Update_HotkeyDisplayString(obj.HotkeyDisplayString, phase);
                        Update_IsSelected(obj.IsSelected, phase);
                        Update_IsPlaying(obj.IsPlaying, phase);
                        Update_IsShufflePick(obj.IsShufflePick, phase);
                        Update_IsHovered(obj.IsHovered, phase);
                        Update_IsActionFocused(obj.IsActionFocused, phase);
                        Update_PlaybackProgress(obj.PlaybackProgress, phase);
                        Update_Emoji(obj.Emoji, phase);
                        Update_HasImage(obj.HasImage, phase);
                        Update_ImagePath(obj.ImagePath, phase);
                    }
                }
                // Unlike the other checks, this mask leaves out DATA_CHANGED, so the Tag and
                // CommandParameter writes run only when phase shares a bit with NOT_PHASED or bit
                // 0.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // The template root is checked as a Grid before use; a non-Grid target skips
                    // the Tag write.
                    if ((obj115.Target as global::Microsoft.UI.Xaml.Controls.Grid) != null)
                    {
                        NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj115.Target as global::Microsoft.UI.Xaml.Controls.Grid, obj, null);
                    }
                    // obj116 and obj125 carry the pad in Tag, while the four ButtonBase elements
                    // pass it as CommandParameter, so handlers and commands can tell which pad
                    // they act on.
                    NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj116, obj, null);
                    NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj118, obj, null);
                    NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj122, obj, null);
                    NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj125, obj, null);
                    NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj126, obj, null);
                    NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_CommandParameter(obj127, obj, null);
                }
                // Every helper is queued again after the property setters. A full update therefore
                // recomputes every derived value, including ones no setter queued, such as the
                // name helpers when Label is null.
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_2971311912(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkOpacity_4114813850(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShortcutLineVisibility_4093114049(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SelectionStatus_2566952768(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileName_3853724605(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileTooltip_4114813850(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShufflePickOpacity_3388667955(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsShown_1589464817(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadActionsOpacity_1589464817(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_1311540845(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditPadName_3923321062(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeletePadName_3923321062(phase);
                // The icon updates receive fixed glyph strings that do not depend on the view
                // model, interleaved with the pad-driven helpers.
                Update_Obvoto_Icons_ObvotoIcons_Trash_Outlined_M("\xF056", phase);
                Update_Obvoto_Icons_ObvotoIcons_Edit_Outlined_M("\xEBC0", phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_TileOverlayVisibility_2008990234(phase);
                Update_Obvoto_Icons_ObvotoIcons_Drag_Outlined_M("\xEBB6", phase);
                Update_Obvoto_Icons_ObvotoIcons_LinkBroken_Outlined_M("\xECBC", phase);
                Update_Obvoto_Icons_ObvotoIcons_Play_Filled_L("\xEF1A", phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_513801416(phase);
                Update_Obvoto_Icons_ObvotoIcons_Stop_Filled_M("\xEFCB", phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_313074793(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkImage_3202096119(phase);
                CompleteUpdate(phase);
            }
            /// <summary>
            /// Queues the drag-source visibility helper, then sets TileWrapLayout's IsOutOfFlow
            /// attached value on the root Grid to IsDragSource when the mask passes.
            /// </summary>
            private void Update_IsDragSource(System.Boolean obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_1311540845(phase);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if ((obj115.Target as global::Microsoft.UI.Xaml.Controls.Grid) != null)
                    {
                        // Skipped when the template root is not a Grid, so the layout flag is then
                        // never set.
                        global::Obvoto.WaveLink.Views.Resources.TileWrapLayout.SetIsOutOfFlow(obj115.Target as global::Microsoft.UI.Xaml.Controls.Grid, obj);
                    }
                }
            }
            /// <summary>
            /// Realizes or tears down the deferred DropSlot element. True looks it up by name on
            /// the root Grid, which loads a deferred element; false unloads obj117 if it exists and
            /// disconnects slot 117.
            /// </summary>
            private void Update_IsDropSlot(System.Boolean obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_2971311912(phase);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // The flag is stored before the element is loaded or unloaded, so the
                    // requested state is kept even when obj117 does not exist yet.
                    this.obj117LoadDeferredValue = obj;
                    if (obj)
                    {
                        (obj115.Target as global::Microsoft.UI.Xaml.Controls.Grid).FindName("DropSlot");
                    }
                    else
                    {
                        // obj117 is null when DropSlot was never loaded; the unload is then
                        // skipped, but the disconnect still runs.
                        if (this.obj117 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj117);
                        }
                        DisconnectUnloadedObject(117);
                    }
                }
            }
            /// <summary>
            /// Queuing is keyed by a fixed name, so requests from several setters in one pass
            /// overwrite a single entry instead of stacking.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_2971311912(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_2971311912"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_2971311912;
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_2971311912"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_2971311912;
                }
            }
            /// <summary>
            /// Label feeds two direct bindings and three name helpers. A null label still goes to
            /// the two direct setters but queues none of the helpers from here.
            /// </summary>
            private void Update_Label(System.String obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileName_3853724605(phase);
                    Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_EditPadName_3923321062(phase);
                    Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_DeletePadName_3923321062(phase);
                }
                // The direct writes sit outside the null check, so obj118's automation name and
                // obj119's text track Label whether or not it is null.
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(obj118, (System.String)obj);
                    NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj119, obj, null);
                }
            }
            /// <summary>
            /// The missing-file flag maps true to Visible and false to Collapsed for three
            /// elements, and it also queues the five helpers that depend on it.
            /// </summary>
            private void Update_IsFileMissing(System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Only the direct visibility mapping is gated here; the helper queue methods
                    // below check the phase mask themselves.
                    Update_IsFileMissing_Cast_IsFileMissing_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkOpacity_4114813850(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShortcutLineVisibility_4093114049(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileName_3853724605(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileTooltip_4114813850(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_TileOverlayVisibility_2008990234(phase);
            }
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkOpacity_4114813850(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkOpacity_4114813850"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkOpacity_4114813850;
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkOpacity_4114813850"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ArtworkOpacity_4114813850;
                }
            }
            /// <summary>
            /// A null hotkey string skips queuing ShortcutLineVisibility here but still reaches
            /// obj120's Text, the same element whose Visibility that helper sets.
            /// </summary>
            private void Update_HotkeyDisplayString(System.String obj, int phase)
            {
                if (obj != null)
                {
                    Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShortcutLineVisibility_4093114049(phase);
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    NavigationPageSoundboard.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj120, obj, null);
                }
            }
            /// <summary>
            /// Stores the ShortcutLineVisibility invoker for CompleteUpdate; the call itself waits
            /// until both of its inputs can be read from dataRoot.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShortcutLineVisibility_4093114049(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShortcutLineVisibility_4093114049"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShortcutLineVisibility_4093114049;
                }
            }
            /// <summary>
            /// Writes one already mapped Visibility to obj121, obj131 and obj134, so the three
            /// elements tied to IsFileMissing appear and disappear together.
            /// </summary>
            private void Update_IsFileMissing_Cast_IsFileMissing_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj121.Visibility = (global::Microsoft.UI.Xaml.Visibility)obj;
                    obj131.Visibility = (global::Microsoft.UI.Xaml.Visibility)obj;
                    obj134.Visibility = (global::Microsoft.UI.Xaml.Visibility)obj;
                }
            }
            /// <summary>
            /// IsSelected true shows obj123 and false collapses it; the status helper is queued as
            /// well, so the automation item status follows the same flag.
            /// </summary>
            private void Update_IsSelected(System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_IsSelected_Cast_IsSelected_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SelectionStatus_2566952768(phase);
            }
            /// <summary>
            /// Stores the SelectionStatus invoker, which later reads IsSelected again from dataRoot
            /// instead of using the value passed to the setter.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SelectionStatus_2566952768(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SelectionStatus_2566952768"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_SelectionStatus_2566952768;
                }
            }
            /// <summary>
            /// IsPlaying drives a direct visibility mapping and three helpers: the tile name, the
            /// overlay and obj136's VisibleWhenFalse. A playback change therefore alters the
            /// announced name as well as the visuals.
            /// </summary>
            private void Update_IsPlaying(System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_IsPlaying_Cast_IsPlaying_To_Visibility(obj ? global::Microsoft.UI.Xaml.Visibility.Visible : global::Microsoft.UI.Xaml.Visibility.Collapsed, phase);
                }
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileName_3853724605(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_TileOverlayVisibility_2008990234(phase);
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_VisibleWhenFalse_513801416(phase);
            }
            /// <summary>
            /// Like every queue method here, it stores the matching Invoke_ delegate only when the
            /// phase mask passes; in a pass that fails the mask, the helper is not run.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileName_3853724605(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileName_3853724605"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileName_3853724605;
                }
            }
            /// <summary>
            /// Queued only from IsFileMissing and from the full Update_, since the tooltip depends
            /// on that one flag.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileTooltip_4114813850(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileTooltip_4114813850"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_PadTileTooltip_4114813850;
                }
            }
            /// <summary>
            /// obj123 is the only element tied directly to IsSelected; the Visibility arrives
            /// already mapped from the bool.
            /// </summary>
            private void Update_IsSelected_Cast_IsSelected_To_Visibility(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    obj123.Visibility = (global::Microsoft.UI.Xaml.Visibility)obj;
                }
            }
            /// <summary>
            /// The bool argument is not used here: Invoke_ re-reads IsShufflePick from dataRoot
            /// when CompleteUpdate runs, so the opacity reflects the value at that moment.
            /// </summary>
            private void Update_IsShufflePick(System.Boolean obj, int phase)
            {
                Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShufflePickOpacity_3388667955(phase);
            }
            /// <summary>
            /// Stores the opacity invoker for obj124 under its own key, so repeated IsShufflePick
            /// changes within one pass lead to a single call.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShufflePickOpacity_3388667955(int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    PendingFunctionBindings["Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShufflePickOpacity_3388667955"] = Invoke_Obvoto_WaveLink_Views_Navigation_NavigationPageSoundboard_M_ShufflePickOpacity_3388667955;
                }
            }
        }
    }
}
