/*
 * Holds the property setters used by this resource dictionary's x:Bind expressions, and the
 * binding object for one data template whose elements are a StackPanel and a Button. The binding
 * object receives its elements through Connect and takes a DeviceSettingCategoryViewModel as data
 * root through SetDataRoot, ProcessBindings or DataContextChanged. It then walks down
 * SaveSettingsVm to push the button's command, enabled state and style, and the panel's
 * visibility, through the static setters. A nested tracking object holds the binding object only
 * weakly, subscribes to PropertyChanged on the data root and on SaveSettingsVm, and routes changes
 * back into the matching Update_ methods. Phase bits choose which pushes run: bit 0 for the first
 * template phase, bit 31 for a full Update and bit 30 for a property change.
 */
#pragma warning disable 1591

using WinRT;

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        /// <summary>
        /// Static class containing function tables for setting
        /// values of dependency properties and binding targets that are part
        /// of compiled x:Bind expressions.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private static class XamlBindingSetters
        {
            /// <summary>
            /// Setters for value-typed properties (bool, double, int, enum) assign directly and
            /// take no targetNullValue, because such a value can never be null.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_UIElement_Visibility(global::Microsoft.UI.Xaml.UIElement obj, global::Microsoft.UI.Xaml.Visibility value)
            {
                obj.Visibility = value;
            }
            /// <summary>
            /// In reference-typed setters, a null source is replaced by targetNullValue converted
            /// from its string form to the property type. If targetNullValue is also null, the
            /// property is set to null. The button binding in this file passes null for
            /// targetNullValue, so a null SaveSettingsCommand clears Command.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase obj, global::System.Windows.Input.ICommand value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    // ConvertValue parses the string into the target type, so targetNullValue must
                    // be text that XAML can turn into an ICommand.
                    value = (global::System.Windows.Input.ICommand) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.Command = value;
            }
            /// <summary>
            /// Used for the button's IsEnabled, which is bound to IsModifyingSettingsAllowed.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(global::Microsoft.UI.Xaml.Controls.Control obj, bool value)
            {
                obj.IsEnabled = value;
            }
            /// <summary>
            /// Used for the button's Style, which comes from SaveButtonStyleConverter. A null
            /// converter result with a null targetNullValue sets Style to null.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_FrameworkElement_Style(global::Microsoft.UI.Xaml.FrameworkElement obj, global::Microsoft.UI.Xaml.Style value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::Microsoft.UI.Xaml.Style) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Style), targetNullValue);
                }
                obj.Style = value;
            }
            /// <summary>
            /// Assigns HasLock on DeviceSettingsGroup directly; the other DeviceSettingsGroup bool
            /// setters below follow the same pattern.
            /// </summary>
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasLock(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, bool value)
            {
                obj.HasLock = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, bool value)
            {
                obj.IsDividerVisible = value;
            }
            /// <summary>
            /// Assigns Expander.IsExpanded directly; as with every bool setter here, no conversion
            /// or null substitution takes place.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(global::Microsoft.UI.Xaml.Controls.Expander obj, bool value)
            {
                obj.IsExpanded = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsInteractive(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, bool value)
            {
                obj.IsInteractive = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLockEnabled(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, bool value)
            {
                obj.IsLockEnabled = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsLocked(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, bool value)
            {
                obj.IsLocked = value;
            }
            /// <summary>
            /// Same null substitution as the Command setter, applied to the group's
            /// RestoreDefaultsCommand.
            /// </summary>
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, global::System.Windows.Input.ICommand value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.RestoreDefaultsCommand = value;
            }
            /// <summary>
            /// ItemsSource is typed object, so targetNullValue is converted to Object. That keeps
            /// the substituted value as the parsed string form rather than a collection.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(global::Microsoft.UI.Xaml.Controls.ItemsControl obj, object value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Object) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.ItemsSource = value;
            }
            /// <summary>
            /// Same object-typed substitution as ItemsSource, applied to ContentPresenter.Content.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_ContentPresenter_Content(global::Microsoft.UI.Xaml.Controls.ContentPresenter obj, object value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Object) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.Content = value;
            }
            /// <summary>
            /// Assigns DeviceSetting.IsSettingEnabled directly.
            /// </summary>
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled(global::Obvoto.Studio.Ui.DeviceSetting obj, bool value)
            {
                obj.IsSettingEnabled = value;
            }
            /// <summary>
            /// Double setters for Slider and RangeBase pass the value as given. Ordering between
            /// Minimum, Maximum and Value is left to whichever binding calls them.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Slider_StepFrequency(global::Microsoft.UI.Xaml.Controls.Slider obj, double value)
            {
                obj.StepFrequency = value;
            }
            /// <summary>
            /// The converter supplied here formats the slider's thumb tooltip. A null converter
            /// with a text targetNullValue is converted into an IValueConverter.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Slider_ThumbToolTipValueConverter(global::Microsoft.UI.Xaml.Controls.Slider obj, global::Microsoft.UI.Xaml.Data.IValueConverter value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::Microsoft.UI.Xaml.Data.IValueConverter) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), targetNullValue);
                }
                obj.ThumbToolTipValueConverter = value;
            }
            /// <summary>
            /// Maximum, Value and Minimum are separate setters. Any clamping of Value against the
            /// current range is done by the control itself when each one is assigned.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase obj, double value)
            {
                obj.Maximum = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase obj, double value)
            {
                obj.Value = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase obj, double value)
            {
                obj.Minimum = value;
            }
            /// <summary>
            /// Assigns the behavior's DefaultValue as a plain double.
            /// </summary>
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj, double value)
            {
                obj.DefaultValue = value;
            }
            /// <summary>
            /// Assigns SelectedIndex directly; the int is not range-checked here.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedIndex(global::Microsoft.UI.Xaml.Controls.Primitives.Selector obj, int value)
            {
                obj.SelectedIndex = value;
            }
            /// <summary>
            /// String setters substitute targetNullValue without any conversion and then fall back
            /// to string.Empty. For example, value null and targetNullValue null assigns "", and
            /// value null with targetNullValue "x" assigns "x".
            /// </summary>
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxEx_ItemEnabledMemberPath(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                obj.ItemEnabledMemberPath = value ?? string.Empty;
            }
            /// <summary>
            /// Same string rule as ItemEnabledMemberPath: the header icon is never set to null.
            /// </summary>
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(global::Obvoto.Studio.Ui.DeviceSetting obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                obj.HeaderIcon = value ?? string.Empty;
            }
            /// <summary>
            /// Same string rule: HeaderValue receives targetNullValue or "" in place of null.
            /// </summary>
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(global::Obvoto.Studio.Ui.DeviceSetting obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                obj.HeaderValue = value ?? string.Empty;
            }
            /// <summary>
            /// Command setters for DeviceSetting follow the ICommand conversion rule used for
            /// ButtonBase.Command.
            /// </summary>
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueStepCommand(global::Obvoto.Studio.Ui.DeviceSetting obj, global::System.Windows.Input.ICommand value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.HeaderValueStepCommand = value;
            }
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueSubmitCommand(global::Obvoto.Studio.Ui.DeviceSetting obj, global::System.Windows.Input.ICommand value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.HeaderValueSubmitCommand = value;
            }
            /// <summary>
            /// A null brush is replaced by a Brush converted from targetNullValue; otherwise
            /// Background is set to null.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Control_Background(global::Microsoft.UI.Xaml.Controls.Control obj, global::Microsoft.UI.Xaml.Media.Brush value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::Microsoft.UI.Xaml.Media.Brush) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Microsoft.UI.Xaml.Media.Brush), targetNullValue);
                }
                obj.Background = value;
            }
            /// <summary>
            /// Same ICommand substitution, applied to the InfoBar close button command.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_CloseButtonCommand(global::Microsoft.UI.Xaml.Controls.InfoBar obj, global::System.Windows.Input.ICommand value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.CloseButtonCommand = value;
            }
            /// <summary>
            /// Assigns InfoBar.IsOpen directly.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_IsOpen(global::Microsoft.UI.Xaml.Controls.InfoBar obj, bool value)
            {
                obj.IsOpen = value;
            }
            /// <summary>
            /// InfoBar.Message follows the string rule, so it receives "" rather than null.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_InfoBar_Message(global::Microsoft.UI.Xaml.Controls.InfoBar obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                obj.Message = value ?? string.Empty;
            }
            /// <summary>
            /// Object-typed content setter for ContentControl; its substitution matches the
            /// ContentPresenter setter.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(global::Microsoft.UI.Xaml.Controls.ContentControl obj, object value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Object) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Object), targetNullValue);
                }
                obj.Content = value;
            }
            /// <summary>
            /// The three path setters for SegmentedEx and its ItemEnabledMemberPath setter all
            /// apply the string rule: targetNullValue first, then string.Empty.
            /// </summary>
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_AutomationIdMemberPath(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                obj.AutomationIdMemberPath = value ?? string.Empty;
            }
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_AutomationNamePath(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                obj.AutomationNamePath = value ?? string.Empty;
            }
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_TooltipPath(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                obj.TooltipPath = value ?? string.Empty;
            }
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_SegmentedEx_ItemEnabledMemberPath(global::Obvoto.BaseClasses.WinUI.Ui.Controls.SegmentedEx obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                obj.ItemEnabledMemberPath = value ?? string.Empty;
            }
            /// <summary>
            /// Assigns DeviceSetting.IsToggled directly.
            /// </summary>
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_IsToggled(global::Obvoto.Studio.Ui.DeviceSetting obj, bool value)
            {
                obj.IsToggled = value;
            }
            /// <summary>
            /// Assigns HasRefocus on DeviceSettingsGroup directly.
            /// </summary>
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasRefocus(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, bool value)
            {
                obj.HasRefocus = value;
            }
            /// <summary>
            /// Same ICommand substitution, applied to RefocusCommand.
            /// </summary>
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RefocusCommand(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, global::System.Windows.Input.ICommand value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.RefocusCommand = value;
            }
            /// <summary>
            /// The glyph string follows the string rule, so FontIcon.Glyph is never set to null.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(global::Microsoft.UI.Xaml.Controls.FontIcon obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                obj.Glyph = value ?? string.Empty;
            }
            /// <summary>
            /// This attached-property setter takes any DependencyObject. Unlike the other string
            /// setters it has no string.Empty fallback, so null with a null targetNullValue reaches
            /// SetItemStatus as null.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Automation_AutomationProperties_ItemStatus(global::Microsoft.UI.Xaml.DependencyObject obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetItemStatus(obj, value);
            }
            /// <summary>
            /// targetNullValue is converted to FrameSettingGroupViewModel itself, so a text
            /// fallback has to be something XAML can build into that view model type.
            /// </summary>
            public static void Set_Obvoto_Studio_Ui_FramingFlyoutControl_ViewModel(global::Obvoto.Studio.Ui.FramingFlyoutControl obj, global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Obvoto.Studio.ViewModels.Settings.Camera.FrameSettingGroupViewModel), targetNullValue);
                }
                obj.ViewModel = value;
            }
            /// <summary>
            /// TextBlock.Text follows the string rule and receives "" in place of null.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(global::Microsoft.UI.Xaml.Controls.TextBlock obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.String) targetNullValue;
                }
                obj.Text = value ?? string.Empty;
            }
            /// <summary>
            /// A null formatter is replaced by an INumberFormatter2 converted from targetNullValue,
            /// or else set to null.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_NumberBox_NumberFormatter(global::Microsoft.UI.Xaml.Controls.NumberBox obj, global::Windows.Globalization.NumberFormatting.INumberFormatter2 value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::Windows.Globalization.NumberFormatting.INumberFormatter2) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::Windows.Globalization.NumberFormatting.INumberFormatter2), targetNullValue);
                }
                obj.NumberFormatter = value;
            }
            /// <summary>
            /// NumberBox Maximum, Value and Minimum are assigned independently, like the RangeBase
            /// setters.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(global::Microsoft.UI.Xaml.Controls.NumberBox obj, double value)
            {
                obj.Maximum = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(global::Microsoft.UI.Xaml.Controls.NumberBox obj, double value)
            {
                obj.Value = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_NumberBox_Minimum(global::Microsoft.UI.Xaml.Controls.NumberBox obj, double value)
            {
                obj.Minimum = value;
            }
        }

        /// <summary>
        /// CameraSettingsTemplates_obj3_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CameraSettingsTemplates_obj3_Bindings : 
                        global::Microsoft.UI.Xaml.IDataTemplateExtension,
        global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector,
        CameraSettingsTemplates.ICameraSettingsTemplates_Bindings
        {

            /// <summary>
            /// The tracking helper receives this object but keeps only a weak reference to it.
            /// Subscriptions it places on view models therefore do not keep this binding object
            /// alive.
            /// </summary>
            public CameraSettingsTemplates_obj3_Bindings()
            {
                this.bindingsTracking = new global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings.CameraSettingsTemplates_obj3_BindingsTracking(this);
            }
            
            /// <summary>
            /// Connection ids 3 and 4 are the only ones used; any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 3:
                    // The panel is held through a WeakReference, so every later use reads Target
                    // and checks it for null.
                    this.obj3 = new global::System.WeakReference(target.As<global::Microsoft.UI.Xaml.Controls.StackPanel>());
                    break;
                case 4:
                    // The button is held strongly and used without a null check. Connect(4, ...)
                    // must therefore run before any update reaches the button setters.
                    this.obj4 = target.As<global::Microsoft.UI.Xaml.Controls.Button>();
                    break;
                default:
                    break;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // Always returns null, because no element in this template has a child connector
                // of its own.
                return null;
            }
            
            /// <summary>
            /// Update runs only when SetDataRoot accepts a non-null value. A null DataContext still
            /// releases all listeners, but it leaves the previously pushed values and dataRoot
            /// unchanged.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// Passes the container's item, index and phase to the main overload. It returns that
            /// overload's nextPhase, which is always -1, so no further phase callbacks are
            /// requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int) args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Resetting the template only releases listeners. The data root and the element
            /// references are kept for reuse.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
            
            // IDataTemplateComponent interface implementation
            public void ProcessBindings(
                global::System.Object item,
                int itemIndex,
                int phase,
                out int nextPhase)
            {
                // nextPhase is -1 on every path, so this template never asks for a later phase.
                nextPhase = -1;
                switch(phase)
                {
                case 0: // PHASE_BINDINGS_NONE 
                    nextPhase = -1;
                    // The return value is ignored. A null item leaves the earlier dataRoot in
                    // place after its listeners have been released.
                    SetDataRoot(item);

                    // If the DataType annotation is a DataTemplate, 
                    // listen for the "DataContextChanged" event.
                    if (!this.removedDataContextHandler)
                    {
                        // The flag is set before the panel lookup, so the removal is attempted
                        // once per binding object even if the panel has already been collected.
                        this.removedDataContextHandler = true;
                        global::Microsoft.UI.Xaml.Controls.StackPanel element3 = this.obj3.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                        if (element3 is not null)
                        {
                        // After this detach, a new item arrives only through ProcessBindings, not
                        // through DataContextChanged.
                        element3.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }

                    // Marks the bindings as pushed, so a later Initialize does not run a second
                    // full Update.
                    this.initialized = true;
                    break;
                default:
                    // We ignore other phases. We've already processed them all
                    // through Update(). 
                    break;
                }
                // The phase becomes a single bit: phase 0 gives 1, which passes every (1 << 0)
                // check. Phase 2 gives 4, which passes none of them, so later phases only refresh
                // listeners.
                Update_(item.As<global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel>(), 1 << (int)phase);
            }

            
            /// <summary>
            /// Shared by ResetTemplate. It unsubscribes the tracked view models but leaves the
            /// pushed values on the elements.
            /// </summary>
            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }
            
            public void Initialize()
            {
                // A full Update runs here only if neither ProcessBindings phase 0 nor an earlier
                // Update has already set initialized.
                if (!this.initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // NOT_PHASED is bit 31, which passes every phase check, so all values are pushed.
                // A null dataRoot results only in the root listener being released.
                Update_((global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel) dataRoot, NOT_PHASED);
                this.initialized = true;
            }
            
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                // Clearing initialized lets the next Initialize push everything again after
                // tracking has stopped.
                this.initialized = false;
            }
            
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Always throws, because no element of this template is loaded on demand.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before the root is replaced, so no handler is left on the
                // old view model. This also happens for a null argument, which then returns false.
                this.bindingsTracking.ReleaseAllListeners();
                
                if (newDataRoot != null)
                {
                    // Uses the WinRT As<> cast, so the new root must be a
                    // DeviceSettingCategoryViewModel.
                    dataRoot = newDataRoot.As<global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel>();
                    return true;
                }
                return false;
            }

            public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                // Must be called before any update that reaches a converter, because
                // LookupConverter reads localResources without a null check.
                this.localResources = resources;
            }
            
            public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                // The local dictionary is searched first and the application resources second. For
                // example, a NullToCollapsedConverter key defined in this dictionary wins over one
                // of the same name in Application.Current.Resources.
                return ((global::Microsoft.UI.Xaml.Data.IValueConverter)((this.localResources.ContainsKey(key)) ? this.localResources[key] : global::Microsoft.UI.Xaml.Application.Current.Resources[key]));
            }

            // Update all of the event handlers.
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel obj, int phase)
            {
                // Listeners are moved to the new object before values are read. This step runs
                // even when obj is null, which unsubscribes the current root.
                this.bindingsTracking.UpdateChildListeners_(obj);
                
                if (obj != null)
                {
                    // Reading SaveSettingsVm and pushing it happens only for phase 0 or a full
                    // Update.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        this.Update_SaveSettingsVm(obj.SaveSettingsVm, phase);
                    }
                }
            }
            
            // Update the event handlers for the bound object
            private void Update_SaveSettingsVm(global::Obvoto.Studio.ViewModels.Settings.Camera.SaveSettingsViewModel obj, int phase)
            {
                // Listener placement comes first here too. With a DATA_CHANGED-only phase this is
                // the only step that runs: (1 << 30) & ((1 << 31) | 1) is 0.
                this.bindingsTracking.UpdateChildListeners_SaveSettingsVm(obj);
                
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // The command is pushed before the enabled state and the style. All three
                        // act on the same button, obj4.
                        this.Update_SaveSettingsVm_SaveSettingsCommand(obj.SaveSettingsCommand, phase);
                        this.Update_SaveSettingsVm_AudioVideoState(obj.AudioVideoState, phase);
                        this.Update_SaveSettingsVm_HasUnsavedChanges(obj.HasUnsavedChanges, phase);
                    }
                }
                
                // CameraSettingsTemplates_obj3_Bindings.obj3 : Microsoft.UI.Xaml.Controls.StackPanel
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // If the weakly held panel has been collected, the visibility push is skipped.
                    if(this.obj3.Target as global::Microsoft.UI.Xaml.Controls.StackPanel != null)
                    {
                    // Setting
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj3.Target as global::Microsoft.UI.Xaml.Controls.StackPanel, (global::Microsoft.UI.Xaml.Visibility)LookupConverter("NullToCollapsedConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), (global::System.Object) null, null));
                    }
                }
            }
            
            // Update the event handlers for the bound object.
            private void Update_SaveSettingsVm_SaveSettingsCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                // The command is pushed even when it is null; with targetNullValue null, that
                // clears the button's Command.
                this.bindingsTracking.UpdateChildListeners_SaveSettingsVm_SaveSettingsCommand(obj);
                
                // CameraSettingsTemplates_obj3_Bindings.obj4 : Microsoft.UI.Xaml.Controls.Button        
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // Setting
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj4, obj, null);
                }
            }
            
            // Update the event handlers for the bound object
            private void Update_SaveSettingsVm_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
            {
                // AudioVideoState is tracked separately so that IsModifyingSettingsAllowed can be
                // read from it. A null state leaves the button's IsEnabled as it was.
                this.bindingsTracking.UpdateChildListeners_SaveSettingsVm_AudioVideoState(obj);
                
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        // The bool is passed by value, and the Update_ method called with it
                        // pushes it to IsEnabled under the same phase check.
                        this.Update_SaveSettingsVm_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
                    }
                }
            }
            
            // Update the event handlers for the bound object.
            private void Update_SaveSettingsVm_AudioVideoState_IsModifyingSettingsAllowed(global::System.Boolean obj, int phase)
            {
                // CameraSettingsTemplates_obj3_Bindings.obj4 : Microsoft.UI.Xaml.Controls.Button
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // Setting
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj4, obj);
                }
            }

            // Update the event handlers for the bound object.
            private void Update_SaveSettingsVm_HasUnsavedChanges(global::System.Boolean obj, int phase)
            {
                // CameraSettingsTemplates_obj3_Bindings.obj4 : Microsoft.UI.Xaml.Controls.Button
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // Setting
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Style(this.obj4, (global::Microsoft.UI.Xaml.Style)LookupConverter("SaveButtonStyleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Style), (global::System.Object) null, null), null);
                }
            }
            
            /// <summary>
            /// CameraSettingsTemplates_obj3_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CameraSettingsTemplates_obj3_BindingsTracking
            {
                /// <summary>
                /// A WeakReference&lt;T&gt; is used so that view model events cannot keep the
                /// binding object, and through it the button, alive.
                /// </summary>
                public CameraSettingsTemplates_obj3_BindingsTracking(global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings>(obj);
                }
                
                /// <summary>
                /// Every event handler and listener update calls this first. A null result means
                /// the binding object is gone, and the caller then does nothing.
                /// </summary>
                public global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings TryGetBindingObject()
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        // Once the target has been collected, the reference is dropped and every
                        // subscription is released, so the view models stop calling into this
                        // helper.
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                
                public void ReleaseAllListeners()
                {
                    // Passing null to each UpdateChildListeners method only unsubscribes the
                    // current objects; no new ones are attached.
                    UpdateChildListeners_(null);
                    UpdateChildListeners_SaveSettingsVm(null);
                    UpdateChildListeners_SaveSettingsVm_SaveSettingsCommand(null);
                    UpdateChildListeners_SaveSettingsVm_AudioVideoState(null);
                }

                /// <summary>
                /// Handles change notifications from the data root. A null or empty property name
                /// means every property changed; at this level only SaveSettingsVm is read.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        
                        global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                // DATA_CHANGED moves the SaveSettingsVm listener to the new object
                                // but does not pass the setter checks, so pushed values stay until
                                // the next full Update.
                                bindings.Update_SaveSettingsVm(obj.SaveSettingsVm, DATA_CHANGED);
                            }
                        }
                        else if (propName == "SaveSettingsVm") { if (obj != null) { bindings.Update_SaveSettingsVm(obj.SaveSettingsVm, DATA_CHANGED); } }
                    }
                }
                                
                /// <summary>
                /// Unsubscribing before subscribing means passing the same object twice still
                /// leaves exactly one handler. Passing null unsubscribes but leaves the dataRoot
                /// field set.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel obj)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            bindings.dataRoot.PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // dataRoot is written here as well as in SetDataRoot, so the field
                            // always names the object this helper is subscribed to.
                            bindings.dataRoot = obj;
                            obj.PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                
                /// <summary>
                /// Handles change notifications from SaveSettingsVm. A null or empty name refreshes
                /// all three bound members.
                /// </summary>
                public void PropertyChanged_SaveSettingsVm(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        
                        global::Obvoto.Studio.ViewModels.Settings.Camera.SaveSettingsViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Camera.SaveSettingsViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_SaveSettingsVm_SaveSettingsCommand(obj.SaveSettingsCommand, DATA_CHANGED);
                                bindings.Update_SaveSettingsVm_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
                                bindings.Update_SaveSettingsVm_HasUnsavedChanges(obj.HasUnsavedChanges, DATA_CHANGED);
                            }
                            
                            // The return ends the handler after the refresh-all branch, so it does
                            // not fall into the name switch.
                            return;
                        }
                        
                        // Names are compared exactly. Any property other than these three is
                        // ignored.
                        switch (propName)
                        {
                            case "SaveSettingsCommand":
                                if (obj != null) { bindings.Update_SaveSettingsVm_SaveSettingsCommand(obj.SaveSettingsCommand, DATA_CHANGED); } break; 
                            case "AudioVideoState":
                                if (obj != null) { bindings.Update_SaveSettingsVm_AudioVideoState(obj.AudioVideoState, DATA_CHANGED); } break; 
                            case "HasUnsavedChanges":
                                if (obj != null) { bindings.Update_SaveSettingsVm_HasUnsavedChanges(obj.HasUnsavedChanges, DATA_CHANGED); } break; 
                            default:
                                break;                            
                        }
                    }
                }
                                
                /// <summary>
                /// The new object is compared by reference with the cached one. The same instance
                /// causes no unsubscribe and resubscribe, so repeated updates never add a second
                /// handler.
                /// </summary>
                public void UpdateChildListeners_SaveSettingsVm(global::Obvoto.Studio.ViewModels.Settings.Camera.SaveSettingsViewModel obj)
                {
                    if (obj != cache_SaveSettingsVm)
                    {
                        if (cache_SaveSettingsVm != null)
                        {
                            cache_SaveSettingsVm.PropertyChanged -= this.PropertyChanged_SaveSettingsVm;
                            // The cache is cleared before the new object is stored, so a null
                            // argument leaves nothing subscribed.
                            cache_SaveSettingsVm = null;
                        }
                        if (obj != null)
                        {
                            cache_SaveSettingsVm = obj;
                            obj.PropertyChanged += this.PropertyChanged_SaveSettingsVm;
                        }
                    }
                }

                public void PropertyChanged_SaveSettingsVm_SaveSettingsCommand(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        
                        if (string.IsNullOrEmpty(propName))
                        {
                            return;
                        }
                    }
                }
                
                // CameraSettingsTemplates_obj3_Bindings
                private global::System.WeakReference<global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings> weakRefToBindingObj; 
                
                /// <summary>
                /// Each cache holds the object currently subscribed at that level of the path, and
                /// the UpdateChildListeners methods compare against it by reference.
                /// </summary>
                private global::Obvoto.Studio.ViewModels.Settings.Camera.SaveSettingsViewModel cache_SaveSettingsVm = null;
                private global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand cache_SaveSettingsVm_SaveSettingsCommand = null;
                private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_SaveSettingsVm_AudioVideoState = null;
            }
            /// <summary>
            /// dataRoot is set by SetDataRoot and UpdateChildListeners_ and is read by Update. It
            /// is not cleared when listeners are released.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.DeviceSettingCategoryViewModel dataRoot;
            /// <summary>
            /// Set by ProcessBindings phase 0 and Update, and cleared by StopTracking; Initialize
            /// reads it to decide whether a full Update is needed.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// 1 &lt;&lt; 31 is the sign bit (int.MinValue). It cannot collide with a phase bit,
            /// because phases here are small shifts of 1.
            /// </summary>
            private const int NOT_PHASED     = (1 << 31);
            /// <summary>
            /// Marks updates raised by PropertyChanged. It is bit 30, which none of the phase
            /// checks in this class include.
            /// </summary>
            private const int DATA_CHANGED   = (1 << 30);
            /// <summary>
            /// Set through SetConverterLookupRoot and searched before the application resources.
            /// </summary>
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources = null;
            private readonly global::Obvoto.Studio.Ui.CameraSettingsTemplates.CameraSettingsTemplates_obj3_Bindings.CameraSettingsTemplates_obj3_BindingsTracking bindingsTracking;

            /// <summary>
            /// Ensures the DataContextChanged handler is removed only on the first phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// The StackPanel from connection 3, held weakly, so it can be collected while this
            /// binding object is still alive.
            /// </summary>
            private global::System.WeakReference obj3;
            
            /// <summary>
            /// The Button from connection 4, held strongly. It receives the command, enabled state
            /// and style pushes.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Button obj4;

        }
    };
}
