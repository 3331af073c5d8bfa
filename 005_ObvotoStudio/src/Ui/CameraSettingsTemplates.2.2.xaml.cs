/*
 * Binds a settings template's save panel and save button to a DeviceSettingCategoryViewModel.
 * Connect records the panel (weakly) and the button, then SetDataRoot, DataContextChangedHandler
 * or ProcessBindings supplies the view model. Update_ walks the path root → SaveSettingsVm →
 * SaveSettingsCommand, AudioVideoState.IsModifyingSettingsAllowed and HasUnsavedChanges, and
 * pushes each value through a XamlBindingSetters method, some of them via a looked-up converter.
 * The nested tracker subscribes to PropertyChanged at each object on that path and reruns only the
 * affected branch with the DATA_CHANGED flag. Weak references in both directions keep
 * subscriptions from holding the binding or the panel alive.
 */
using System;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Obvoto.BaseClasses.WinUI.Ui.Behaviors;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.Studio.Common.Ui;
using Windows.Globalization.NumberFormatting;
using WinRT;

#pragma warning disable 419, CS0105

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates
    {
        /// <summary>
        /// Static setters, one per bound target property, so update code assigns through a single
        /// call. Setters with a targetNullValue parameter substitute it when the incoming value is
        /// null: string properties take it as is, and other types pass it through
        /// XamlBindingHelper.ConvertValue to the property's type first.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private static class XamlBindingSetters
        {
            public static void Set_Microsoft_UI_Xaml_UIElement_Visibility(global::Microsoft.UI.Xaml.UIElement obj, global::Microsoft.UI.Xaml.Visibility value)
            {
                obj.Visibility = value;
            }
            /// <summary>
            /// With a null command and a non-null targetNullValue, that string is converted to an
            /// ICommand; with both null, the button's Command is set to null, which is what the
            /// save button update below does whenever SaveSettingsCommand is null.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase obj, global::System.Windows.Input.ICommand value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.Command = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(global::Microsoft.UI.Xaml.Controls.Control obj, global::System.Boolean value)
            {
                obj.IsEnabled = value;
            }
            public static void Set_Microsoft_UI_Xaml_FrameworkElement_Style(global::Microsoft.UI.Xaml.FrameworkElement obj, global::Microsoft.UI.Xaml.Style value, global::System.String targetNullValue)
            {
                // Same fallback rule as the command setter: only a null Style with a fallback
                // string triggers conversion, otherwise the value, null included, is assigned.
                if (value == (global::Microsoft.UI.Xaml.Style)null && targetNullValue != null)
                {
                    value = (global::Microsoft.UI.Xaml.Style)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Style), targetNullValue);
                }
                obj.Style = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasLock(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, global::System.Boolean value)
            {
                obj.HasLock = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, global::System.Boolean value)
            {
                obj.IsDividerVisible = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(global::Microsoft.UI.Xaml.Controls.Expander obj, global::System.Boolean value)
            {
                obj.IsExpanded = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLockEnabled(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, global::System.Boolean value)
            {
                obj.IsLockEnabled = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLocked(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, global::System.Boolean value)
            {
                obj.IsLocked = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, global::System.Windows.Input.ICommand value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.RestoreDefaultsCommand = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(global::Microsoft.UI.Xaml.Controls.ItemsControl obj, global::System.Object value, global::System.String targetNullValue)
            {
                // ItemsSource is typed Object, so the fallback string is converted to Object
                // rather than to a collection type.
                if (value == null && targetNullValue != null)
                {
                    value = global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.ItemsSource = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(global::Microsoft.UI.Xaml.Controls.ContentPresenter obj, global::System.Object value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.Content = value;
            }
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(global::Obvoto.Studio.Ui.DeviceSetting obj, global::System.Boolean value)
            {
                obj.IsSettingEnabled = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(global::Microsoft.UI.Xaml.Controls.Slider obj, global::System.Double value)
            {
                obj.StepFrequency = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(global::Microsoft.UI.Xaml.Controls.Slider obj, global::Microsoft.UI.Xaml.Data.IValueConverter value, global::System.String targetNullValue)
            {
                // The explicit cast to IValueConverter makes the comparison with null unambiguous;
                // a null converter with no fallback string clears ThumbToolTipValueConverter.
                if (value == (global::Microsoft.UI.Xaml.Data.IValueConverter)null && targetNullValue != null)
                {
                    value = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), targetNullValue);
                }
                obj.ThumbToolTipValueConverter = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase obj, global::System.Double value)
            {
                obj.Maximum = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase obj, global::System.Double value)
            {
                obj.Value = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase obj, global::System.Double value)
            {
                obj.Minimum = value;
            }
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj, global::System.Double value)
            {
                obj.DefaultValue = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(global::Microsoft.UI.Xaml.Controls.Primitives.Selector obj, global::System.Int32 value)
            {
                obj.SelectedIndex = value;
            }
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxEx_ItemEnabledMemberPath(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj, global::System.String value, global::System.String targetNullValue)
            {
                // String setters convert nothing: a null value takes targetNullValue directly, and
                // the ?? below turns a remaining null into string.Empty. For example (null, null)
                // stores "" and (null, "x") stores "x", so this property never receives null from
                // here.
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.ItemEnabledMemberPath = value ?? string.Empty;
            }
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(global::Obvoto.Studio.Ui.DeviceSetting obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.HeaderIcon = value ?? string.Empty;
            }
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(global::Obvoto.Studio.Ui.DeviceSetting obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.HeaderValue = value ?? string.Empty;
            }
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(global::Obvoto.Studio.Ui.DeviceSetting obj, global::System.Windows.Input.ICommand value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.HeaderValueStepCommand = value;
            }
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(global::Obvoto.Studio.Ui.DeviceSetting obj, global::System.Windows.Input.ICommand value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.HeaderValueSubmitCommand = value;
            }
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_AutomationIdMemberPath(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.AutomationIdMemberPath = value ?? string.Empty;
            }
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_AutomationNamePath(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.AutomationNamePath = value ?? string.Empty;
            }
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_TooltipPath(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.TooltipPath = value ?? string.Empty;
            }
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_ItemEnabledMemberPath(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.ItemEnabledMemberPath = value ?? string.Empty;
            }
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_IsToggled(global::Obvoto.Studio.Ui.DeviceSetting obj, global::System.Boolean value)
            {
                obj.IsToggled = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasRefocus(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, global::System.Boolean value)
            {
                obj.HasRefocus = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RefocusCommand(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, global::System.Windows.Input.ICommand value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.RefocusCommand = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(global::Microsoft.UI.Xaml.Controls.FontIcon obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.Glyph = value ?? string.Empty;
            }
            /// <summary>
            /// ItemStatus is an attached property, so the target is any DependencyObject and the
            /// value goes through AutomationProperties.SetItemStatus. Unlike the other string
            /// setters there is no ?? fallback, so null reaches SetItemStatus when both arguments
            /// are null.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Automation_AutomationProperties_ItemStatus(global::Microsoft.UI.Xaml.DependencyObject obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetItemStatus(obj, value);
            }

            public static void Set_Obvoto_Studio_Ui_FramingFlyoutControl_ViewModel(global::Obvoto.Studio.Ui.FramingFlyoutControl obj, global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel value, global::System.String targetNullValue)
            {
                // Casting to object makes this a reference null test, so any equality operator the
                // view model type may define is not invoked.
                if ((object)value == null && targetNullValue != null)
                {
                    value = (global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(global::Microsoft.UI.Xaml.Controls.TextBlock obj, global::System.String value, global::System.String targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.Text = value ?? string.Empty;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_NumberBox_NumberFormatter(global::Microsoft.UI.Xaml.Controls.NumberBox obj, global::Windows.Globalization.NumberFormatting.INumberFormatter2 value, global::System.String targetNullValue)
            {
                // The object cast gives the same reference null test for the interface-typed
                // formatter before the fallback conversion.
                if ((object)value == null && targetNullValue != null)
                {
                    value = (global::Windows.Globalization.NumberFormatting.INumberFormatter2)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Windows.Globalization.NumberFormatting.INumberFormatter2), targetNullValue);
                }
                obj.NumberFormatter = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(global::Microsoft.UI.Xaml.Controls.NumberBox obj, global::System.Double value)
            {
                obj.Maximum = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(global::Microsoft.UI.Xaml.Controls.NumberBox obj, global::System.Double value)
            {
                obj.Value = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_NumberBox_Minimum(global::Microsoft.UI.Xaml.Controls.NumberBox obj, global::System.Double value)
            {
                obj.Minimum = value;
            }
        }

        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class CameraSettingsTemplates_obj3_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {

            /// <summary>
            /// View model the template is bound to. SetDataRoot assigns it, and the tracker's
            /// UpdateChildListeners_ also writes it when re-subscribing, so both paths must agree
            /// on the instance; Update() reads it.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel dataRoot;
            /// <summary>
            /// Set after a phase-0 ProcessBindings or any Update; Initialize skips its update while
            /// true, and StopTracking clears it so the next Initialize refreshes.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// Sign bit, equal to int.MinValue, marking a full update outside container phasing.
            /// Each update gate tests phase against 1&lt;&lt;0 | NOT_PHASED | DATA_CHANGED, so
            /// phase 0 (value 1), a full update or a change notification passes, while phase 1
            /// (value 2) passes none of them.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// Flag passed by the tracker's PropertyChanged handlers when a notification reruns one
            /// branch of the path.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);

            /// <summary>
            /// Checked first by LookupConverter. It is read without a null check, so
            /// SetConverterLookupRoot must run before any update that uses a converter.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources;
            
            
            /// <summary>
            /// Makes the phase-0 path detach DataContextChangedHandler from the panel at most once
            /// per binding object.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// Panel whose Visibility is bound. Held weakly, so each use reads Target and skips the
            /// work when the panel is gone.
            /// </summary>
            private global::System.WeakReference obj3;
            /// <summary>
            /// Save button receiving Command, IsEnabled and Style. Its setters are called without a
            /// null check, so Connect must have supplied it before any update reaches them.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Button obj4;
            
            /// <summary>
            /// Owns every PropertyChanged subscription and the per-level instance caches used to
            /// swap them.
            /// </summary>
            private CameraSettingsTemplates_obj3_BindingsTracking bindingsTracking;
            
            public CameraSettingsTemplates_obj3_Bindings()
            {
                // The tracker keeps only a weak reference back to this object, so the view model
                // events it subscribes to do not by themselves keep this binding alive.
                bindingsTracking = new CameraSettingsTemplates_obj3_BindingsTracking(this);
            }

            // IComponentConnector
            public void Connect(int connectionId, object target)
            {
                // Connection id 3 is the panel and 4 the save button; any other id falls through
                // and is ignored. As<T> performs the WinRT-aware cast of the target.
                switch(connectionId)
                {
                    case 3:
                    obj3 = new global::System.WeakReference(target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>());
                    break;
                    case 4:
                    obj4 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                
                // No element here has a binding connector of its own, so every id yields null.
                return null;
            }

            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // SetDataRoot releases all listeners before checking the value, so a null new
                // DataContext drops the subscriptions, keeps the old dataRoot and skips Update,
                // leaving elements at their last values.
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            
            // IDataTemplateComponent

            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // nextPhase stays -1 through the overload below, so the list never schedules a
                // further phase for this template.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)(args.Phase), out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Resetting a recycled container only drops listeners; dataRoot and initialized
                // are left for the next ProcessBindings to replace.
                Recycle();
            }


            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Only phase 0 replaces the data root and detaches the DataContext handler; later
                // phases go straight to Update_, whose gates reject them.
                if (phase == (0))
                {
                    nextPhase = -1;
                    // The return value is ignored: a null item keeps the previous dataRoot, while
                    // the Update_ call below still receives the null item and so only adjusts root
                    // listeners.
                    SetDataRoot(item);
                    
                    // Once items arrive through ProcessBindings they drive the bindings, so the
                    // panel's DataContextChanged handler is removed to keep it from resetting
                    // dataRoot afterwards.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // The panel may already be collected, in which case there is nothing to
                        // detach but the flag stays set.
                        global::Microsoft.UI.Xaml.Controls.StackPanel element4 = obj3.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                        if (element4 != null)
                        {
                            element4.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }

                    initialized = true;
                }
                // item is cast directly, so a non-null item of another type throws
                // InvalidCastException. 1 << phase turns phase 0 into 1, the only phase value the
                // update gates accept besides the two flags.
                Update_((global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel) item, 1 << (int)phase);
            }


            public void Recycle()
            {
                // Drops every PropertyChanged subscription but keeps dataRoot and initialized; the
                // next ProcessBindings or Update subscribes again along the path.
                bindingsTracking.ReleaseAllListeners();

            }
            
            // ICameraSettingsTemplates_Bindings
            
            public void Initialize()
            {
                // Runs the full update only on first use or after StopTracking, so repeated
                // Initialize calls do not push values twice.
                if (!initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // NOT_PHASED passes every gate, so the whole path is re-read from dataRoot; a null
                // dataRoot only touches root listeners.
                this.Update_(dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                // Clearing initialized after releasing listeners lets a later Initialize rebuild
                // both the values and the subscriptions.
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                // No element here is registered as unloadable, so every id throws
                // ArgumentException.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before the null check, so even a rejected null root
                // leaves the old root unsubscribed.
                bindingsTracking.ReleaseAllListeners();
                
                if (newDataRoot != null)
                {
                    // The cast throws InvalidCastException for a non-null object of another type;
                    // the caller then decides whether to run Update.
                    dataRoot = (global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel) newDataRoot;
                    return true;
                }
                return false;
            }

            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                this.localResources = resources;
            }
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // Looks the key up in localResources first and falls back to
                // Application.Current.Resources. For example, "SaveButtonStyleConverter" absent
                // locally is fetched from the application dictionary; the result is cast to
                // IValueConverter.
                return (global::Microsoft.UI.Xaml.Data.IValueConverter) (localResources.ContainsKey(key) ? localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]);
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel obj, int phase)
            {
                // Listeners are refreshed before values are read, so a change raised after this
                // point is not missed. With a null obj this only detaches the old root.
                bindingsTracking.UpdateChildListeners_(obj);

                // A null root stops the walk: the panel and button keep whatever values they last
                // received.
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_SaveSettingsVm(obj.SaveSettingsVm, phase);
                    }
                }
            }
            private void Update_SaveSettingsVm(global::Obvoto.Studio.ViewModels.Settings.Camera.SaveSettingsViewModel obj, int phase)
            {
                // Swaps the subscription to the new SaveSettingsVm instance, or just drops it when
                // obj is null, before any child value is read.
                bindingsTracking.UpdateChildListeners_SaveSettingsVm(obj);

                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // Each child update re-subscribes its own level before setting the button,
                        // so the three calls are independent and their order only decides which
                        // button property is set first.
                        Update_SaveSettingsVm_SaveSettingsCommand(obj.SaveSettingsCommand, phase);
                        Update_SaveSettingsVm_AudioVideoState(obj.AudioVideoState, phase);
                        Update_SaveSettingsVm_HasUnsavedChanges(obj.HasUnsavedChanges, phase);
                    }
                }

                // This block sits outside the null check so the panel's Visibility is also
                // recomputed when SaveSettingsVm becomes null; the converter receives the view
                // model itself, null included.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // Target is read again for the setter call; the check skips the update once
                    // the panel has been collected.
                    if (obj3.Target as global::Microsoft.UI.Xaml.Controls.StackPanel != null)
                    {
                        global::Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(
                            obj3.Target as global::Microsoft.UI.Xaml.Controls.StackPanel, 
                            (global::Microsoft.UI.Xaml.Visibility)(LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null))
                            );
                    }
                }
            }
            private void Update_SaveSettingsVm_SaveSettingsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                // There is no null check: a null command still reaches the setter, which clears
                // the button's Command because no fallback string is passed.
                this.bindingsTracking.UpdateChildListeners_SaveSettingsVm_SaveSettingsCommand(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj4, obj, null);
                }
            }
            private void Update_SaveSettingsVm_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_SaveSettingsVm_AudioVideoState(obj);
                // A null AudioVideoState skips the IsEnabled update, so the button keeps its
                // previous enabled state.
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_SaveSettingsVm_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            private void Update_SaveSettingsVm_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The boolean is assigned as is: false disables the save button.
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(obj4, obj);
                }
            }
            private void Update_SaveSettingsVm_HasUnsavedChanges(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The converter maps HasUnsavedChanges to a Style, and its result is cast to
                    // Style; the null fallback argument means a null result clears the button's
                    // Style.
                    Obvoto.Studio.Ui.CameraSettingsTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Style(
                        obj4, 
                        (global::Microsoft.UI.Xaml.Style)(LookupConverter("SaveButtonStyleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Style), null, null)), 
                        null
                    );
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CameraSettingsTemplates_obj3_BindingsTracking
            {
                /// <summary>
                /// Weak link back to the binding object; cleared once the target is collected,
                /// which makes every handler a no-op.
                /// </summary>
                System.WeakReference<CameraSettingsTemplates_obj3_Bindings> weakRefToBindingObj;

                public CameraSettingsTemplates_obj3_BindingsTracking(CameraSettingsTemplates_obj3_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<CameraSettingsTemplates_obj3_Bindings>(obj);
                }

                public CameraSettingsTemplates_obj3_Bindings TryGetBindingObject()
                {
                    CameraSettingsTemplates_obj3_Bindings bindingObj = null;
                    if (weakRefToBindingObj != null)
                    {
                        // Reads the target without keeping it alive beyond this call's result.
                        weakRefToBindingObj.TryGetTarget(out bindingObj);
                        if (bindingObj == null)
                        {
                            // The reference is cleared before ReleaseAllListeners, because each
                            // release step calls TryGetBindingObject again; with the field already
                            // null those calls return null instead of recursing.
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObj;
                }

                public void ReleaseAllListeners()
                {

                    // Passing null at every level unsubscribes from each cached instance; the root
                    // step needs a live binding object, while the cache-based steps work without
                    // it.
                    UpdateChildListeners_(null);
                    UpdateChildListeners_SaveSettingsVm(null);
                    UpdateChildListeners_SaveSettingsVm_SaveSettingsCommand(null);
                    UpdateChildListeners_SaveSettingsVm_AudioVideoState(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // Events arriving after the binding object is collected are dropped here, and
                    // TryGetBindingObject also releases the listeners in that case.
                    CameraSettingsTemplates_obj3_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel nameVal_DeviceSettingCategoryViewModel1 = sender as global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel;

                        // A null or empty property name means all properties may have changed, so
                        // the SaveSettingsVm branch is rerun as for a named change.
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                            if (nameVal_DeviceSettingCategoryViewModel1 != null)
                            {
                                // DATA_CHANGED passes every gate in Update_SaveSettingsVm, so the
                                // subscription swap, the button values and the panel visibility
                                // are all refreshed.
                                bindingObj.Update_SaveSettingsVm(nameVal_DeviceSettingCategoryViewModel1.SaveSettingsVm, DATA_CHANGED);
                            }
                        }
                        else if (propName == "SaveSettingsVm")
                        {
                            if (nameVal_DeviceSettingCategoryViewModel1 != null)
                            {
                                bindingObj.Update_SaveSettingsVm(nameVal_DeviceSettingCategoryViewModel1.SaveSettingsVm, DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Unlike the cached levels, the root has no equality check: the current dataRoot
                /// is always unsubscribed and obj subscribed, so SetDataRoot followed by Update_
                /// leaves exactly one handler on the root.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel obj)
                {
                    CameraSettingsTemplates_obj3_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        if (bindingObj.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindingObj.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        // With a null obj the old root stays in dataRoot, unsubscribed; a non-null
                        // obj also becomes the new dataRoot.
                        if (obj != null)
                        {
                            bindingObj.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }

                public void PropertyChanged_SaveSettingsVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj3_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        // The sender is used rather than the cached instance, so the values read
                        // are those of the object that raised the event.
                        global::Obvoto.Studio.ViewModels.Settings.Camera.SaveSettingsViewModel nameVal_SaveSettingsViewModel2 = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.SaveSettingsViewModel;

                        // An empty or null name refreshes the command, the audio-video state and
                        // the unsaved-changes style together.
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                            if (nameVal_SaveSettingsViewModel2 != null)
                            {
                                bindingObj.Update_SaveSettingsVm_SaveSettingsCommand(nameVal_SaveSettingsViewModel2.SaveSettingsCommand, DATA_CHANGED);
                                bindingObj.Update_SaveSettingsVm_AudioVideoState(nameVal_SaveSettingsViewModel2.AudioVideoState, DATA_CHANGED);
                                bindingObj.Update_SaveSettingsVm_HasUnsavedChanges(nameVal_SaveSettingsViewModel2.HasUnsavedChanges, DATA_CHANGED);
                            }
                        }
                        else if (propName == "SaveSettingsCommand")
                        {
                            if (nameVal_SaveSettingsViewModel2 != null)
                            {
                                bindingObj.Update_SaveSettingsVm_SaveSettingsCommand(nameVal_SaveSettingsViewModel2.SaveSettingsCommand, DATA_CHANGED);
                            }
                        }
                        else if (propName == "AudioVideoState")
                        {
                            if (nameVal_SaveSettingsViewModel2 != null)
                            {
                                bindingObj.Update_SaveSettingsVm_AudioVideoState(nameVal_SaveSettingsViewModel2.AudioVideoState, DATA_CHANGED);
                            }
                        }
                        else if (propName == "HasUnsavedChanges")
                        {
                            if (nameVal_SaveSettingsViewModel2 != null)
                            {
                                bindingObj.Update_SaveSettingsVm_HasUnsavedChanges(nameVal_SaveSettingsViewModel2.HasUnsavedChanges, DATA_CHANGED);
                            }
                        }
                    }
                }

                /// <summary>
                /// Last SaveSettingsVm instance this tracker subscribed to; the comparison below
                /// uses it to avoid re-subscribing to the same object.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Settings.Camera.SaveSettingsViewModel cache_SaveSettingsVm = null;
                public void UpdateChildListeners_SaveSettingsVm(global::Obvoto.Studio.ViewModels.Settings.Camera.SaveSettingsViewModel obj)
                {
                    // The same instance passed again leaves the subscription untouched, so
                    // repeated updates never stack handlers.
                    if (obj != cache_SaveSettingsVm)
                    {
                        if (cache_SaveSettingsVm != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_SaveSettingsVm).PropertyChanged -= PropertyChanged_SaveSettingsVm;
                            // The cache is cleared right after unsubscribing so a following null
                            // call finds nothing left to detach.
                            cache_SaveSettingsVm = null;
                        }
                        if (obj != null)
                        {
                            cache_SaveSettingsVm = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_SaveSettingsVm;
                        }
                    }
                }

                public void PropertyChanged_SaveSettingsVm_SaveSettingsCommand(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj3_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                        }
                    }
                }

                /// <summary>
                /// Last command instance subscribed to, compared by reference like the
                /// SaveSettingsVm cache.
                /// </summary>
                private global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand cache_SaveSettingsVm_SaveSettingsCommand = null;
                public void UpdateChildListeners_SaveSettingsVm_SaveSettingsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj)
                {
                    // Swaps the command subscription only when the instance changes; a null obj
                    // just detaches from the previous command.
                    if (obj != cache_SaveSettingsVm_SaveSettingsCommand)
                    {
                        if (cache_SaveSettingsVm_SaveSettingsCommand != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) cache_SaveSettingsVm_SaveSettingsCommand).PropertyChanged -= PropertyChanged_SaveSettingsVm_SaveSettingsCommand;
                            cache_SaveSettingsVm_SaveSettingsCommand = null;
                        }
                        if (obj != null)
                        {
                            cache_SaveSettingsVm_SaveSettingsCommand = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_SaveSettingsVm_SaveSettingsCommand;
                        }
                    }
                }

                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_SaveSettingsVm_AudioVideoState = null;
                public void PropertyChanged_SaveSettingsVm_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    CameraSettingsTemplates_obj3_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj != null)
                    {
                        string propName = e.PropertyName;
                        // The sender is read through the interface, so any IAudioVideoState
                        // implementation raising the event is handled.
                        global::Obvoto.Studio.ViewModels.IAudioVideoState nameVal_IAudioVideoState3 = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;

                        // Both an all-properties notification and a named
                        // IsModifyingSettingsAllowed change recompute the button's enabled state;
                        // other names are ignored.
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                            if (nameVal_IAudioVideoState3 != null)
                            {
                                bindingObj.Update_SaveSettingsVm_AudioVideoState_IsModifyingSettingsAllowed(nameVal_IAudioVideoState3.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                        else if (propName == "IsModifyingSettingsAllowed")
                        {
                            if (nameVal_IAudioVideoState3 != null)
                            {
                                bindingObj.Update_SaveSettingsVm_AudioVideoState_IsModifyingSettingsAllowed(nameVal_IAudioVideoState3.IsModifyingSettingsAllowed, DATA_CHANGED);
                            }
                        }
                    }
                }
            } // CameraSettingsTemplates_obj3_BindingsTracking
        } // CameraSettingsTemplates_obj3_Bindings
    }
} // Obvoto.Studio.Ui
