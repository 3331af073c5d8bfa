/*
 * Binding code for a resource dictionary of data templates: static setters push values into
 * controls, and each template has a bindings object that links named elements, takes a data root
 * and copies view-model values into them. Elements reach a bindings object through Connect and
 * data arrives through SetDataRoot or ProcessBindings. Update_ then walks the view-model path,
 * with a phase bit mask filtering each step. The second template also follows property changes
 * through a nested tracker held by weak reference. It writes the list selection back to its view
 * model and loads or unloads a deferred grid, keeping its children's values while they are gone.
 */
#pragma warning disable CS0108 
// CommonDataTemplates.g.cs
// Generated automatically
#pragma warning disable CS0105
#pragma warning disable CS0114
#pragma warning disable CS0169
#pragma warning disable CS0649
#pragma warning disable CS1591
namespace Obvoto.Studio.Ui
{
    [global::WinRT.WinRTRuntimeClassName("Windows.Foundation.Collections.IMap`2<Object, Object>")]
    [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplatesWinRTTypeDetails))]
    public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private static partial class XamlBindingSetters
        {
            /// <summary>
            /// Puts the predicate on the combo box style selector. When the bound value is null and
            /// a fallback string is given, that string goes through XamlBindingHelper.ConvertValue
            /// to the delegate type, so the result depends on what that conversion accepts.
            /// </summary>
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Controls_ComboBoxItemDisabledStyleSelector_ShouldDisablePredicate(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxItemDisabledStyleSelector obj, global::System.Func<object, bool> value, string targetNullValue)
            {
                // A fallback is used only when both conditions hold. A non-null value always wins,
                // and a null value with no fallback is assigned as null.
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Func<object, bool>)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Func<object, bool>), targetNullValue);
                }
                obj.ShouldDisablePredicate = value;
            }
            /// <summary>
            /// The string setters for DeviceSetting follow the same rule: bound value first, then
            /// the fallback string, then String.Empty. Neither null nor a missing fallback can
            /// leave a null in these properties. For example, value null and targetNullValue null
            /// assigns "".
            /// </summary>
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValue(DeviceSetting obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                // The ?? covers the case where the value and the fallback were both null.
                obj.HeaderValue = value ?? global::System.String.Empty;
            }
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderValueToolTip(DeviceSetting obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.HeaderValueToolTip = value ?? global::System.String.Empty;
            }
            /// <summary>
            /// Double and bool setters have no null handling, because their value types cannot be
            /// null. They assign straight through.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Value(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase obj, double value)
            {
                obj.Value = value;
            }
            /// <summary>
            /// Unlike the DeviceSetting string setters, this passes a value that is still null on
            /// to SetAutomationId, with no String.Empty fallback.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Automation_AutomationProperties_AutomationId(global::Microsoft.UI.Xaml.DependencyObject obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(obj, value);
            }
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_Header(DeviceSetting obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.Header = value ?? global::System.String.Empty;
            }
            /// <summary>
            /// Like the AutomationId setter, it can pass null to SetName when neither a value nor a
            /// fallback exists.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(global::Microsoft.UI.Xaml.DependencyObject obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(obj, value);
            }
            public static void Set_Obvoto_Studio_Ui_DeviceSetting_HeaderIcon(DeviceSetting obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.HeaderIcon = value ?? global::System.String.Empty;
            }
            public static void Set_Obvoto_BaseClasses_WinUI_Ui_Behaviors_SliderDefaultValueBehavior_DefaultValue(global::Obvoto.BaseClasses.WinUI.Ui.Behaviors.SliderDefaultValueBehavior obj, double value)
            {
                obj.DefaultValue = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Maximum(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase obj, double value)
            {
                obj.Maximum = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Primitives_RangeBase_Minimum(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase obj, double value)
            {
                obj.Minimum = value;
            }
            /// <summary>
            /// Applies the same three-step string fallback as the DeviceSetting setters, so the
            /// prefix ends up as the bound value, the fallback text or "".
            /// </summary>
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_AutomationIdPrefix(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, string value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = targetNullValue;
                }
                obj.AutomationIdPrefix = value ?? global::System.String.Empty;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_HasRestoreDefaults(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, bool value)
            {
                obj.HasRestoreDefaults = value;
            }
            /// <summary>
            /// Header is typed object, so the fallback string is converted to object through
            /// XamlBindingHelper rather than assigned as a string.
            /// </summary>
            public static void Set_Microsoft_UI_Xaml_Controls_Expander_Header(global::Microsoft.UI.Xaml.Controls.Expander obj, object value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(object), targetNullValue);
                }
                obj.Header = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsCollapsible(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, bool value)
            {
                obj.IsCollapsible = value;
            }
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_IsDividerVisible(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, bool value)
            {
                obj.IsDividerVisible = value;
            }
            public static void Set_Microsoft_UI_Xaml_Controls_Expander_IsExpanded(global::Microsoft.UI.Xaml.Controls.Expander obj, bool value)
            {
                obj.IsExpanded = value;
            }
            /// <summary>
            /// The fallback string is converted to ICommand and cast. A conversion that does not
            /// produce an ICommand fails at this cast.
            /// </summary>
            public static void Set_Obvoto_Studio_Common_Ui_DeviceSettingsGroup_RestoreDefaultsCommand(global::Obvoto.Studio.Common.Ui.DeviceSettingsGroup obj, global::System.Windows.Input.ICommand value, string targetNullValue)
            {
                if (value == null && targetNullValue != null)
                {
                    value = (global::System.Windows.Input.ICommand)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
                }
                obj.RestoreDefaultsCommand = value;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CommonDataTemplates_obj12_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// Current data item for the one-TextBlock template. SetDataRoot replaces it only with
            /// a non-null value.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.AudioSourcePickerItem dataRoot;
            /// <summary>
            /// Set by Update and by phase 0 of ProcessBindings. Initialize checks it so a later
            /// Initialize does not repeat the first update.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// The top bit, which makes the int negative. Passing it as the phase marks an update
            /// outside the list phasing, and every phase check in Update_ lets it through.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            /// <summary>
            /// This template never tests this bit. The other template uses it for updates driven by
            /// property changes.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Ensures the root's DataContextChanged handler is removed at most once, on the first
            /// phase-0 pass.
            /// </summary>
            private bool removedDataContextHandler = false;
            // Fields for each binding that has a x:Name
            private global::System.WeakReference obj12;
            /// <summary>
            /// CommonDataTemplates_obj12_Bindings
            /// </summary>
            public CommonDataTemplates_obj12_Bindings()
            {
            }
            /// <summary>
            /// Stores the named element for connection id 12. The TextBlock is held through a
            /// WeakReference, so these bindings do not keep it alive. Any other id is ignored.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 12:
                    this.obj12 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target));
                    break;
                default:
                    break;
                }
            }
            /// <summary>
            /// Returns null because this template has no nested element that needs a connector of
            /// its own.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            /// <summary>
            /// Handles a DataContext change on the root. A null new value is rejected by
            /// SetDataRoot, so the previous item stays bound and no update runs.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Adapter for a list container's ContainerContentChanging. It forwards item and phase
            /// and returns the next phase, which is always -1 here, so no later phase is requested.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            public void ResetTemplate()
            {
                Recycle();
            }
            /// <summary>
            /// Entry point for container-driven binding. The phase number becomes a single bit:
            /// phase 0 becomes mask 1 and matches the (1 &lt;&lt; 0) checks, while phase 1 becomes
            /// mask 2 and matches none of them, so nothing is written.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                // Only phase 0 sets the data root. Later phases reuse the item passed in.
                if (phase == (0)) 
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // Once the container supplies the item here, the DataContextChanged route is
                    // detached, so later DataContext changes on the TextBlock no longer call
                    // Update.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        if (obj12.Target is global::Microsoft.UI.Xaml.Controls.TextBlock element0)
                        {
                            element0.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                // Casts the raw item to the picker item type before updating.
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.AudioSourcePickerItem>(item), 1 << (int)phase);
            }
            /// <summary>
            /// Empty, because this template holds no listeners that would need releasing.
            /// </summary>
            public void Recycle()
            {
            }
            /// <summary>
            /// Initialize
            /// </summary>
            public void Initialize()
            {
                // Runs a full update only if neither Update nor phase-0 processing has already
                // run.
                if (!initialized)
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Full refresh from the stored root. NOT_PHASED passes every phase test.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
            public void StopTracking()
            {
            }
            /// <summary>
            /// This template has no elements that can be unloaded, so every id is rejected with an
            /// exception.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }
            /// <summary>
            /// Set the data root/context and call the per-property update handlers.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Null roots are refused and reported as false, so callers skip the update.
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.AudioSourcePickerItem>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Skips everything when the item is null, leaving the TextBlock text as it was.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.AudioSourcePickerItem obj, int phase)
            {
                if (obj != null)
                {
                    // Passes for phase 0 or NOT_PHASED. For example, phase 0 gives mask 1, and 1 &
                    // (1 | NOT_PHASED) is 1.
                    if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_DisplayName((global::System.String) obj.DisplayName, phase);
                    }
                }
            }
            /// <summary>
            /// Writes DisplayName into the TextBlock when the weak reference still has a target. If
            /// the element has been collected, the write is skipped.
            /// </summary>
            private void Update_DisplayName(global::System.String obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if(obj12.Target as global::Microsoft.UI.Xaml.Controls.TextBlock != null) 
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj12.Target as global::Microsoft.UI.Xaml.Controls.TextBlock, obj, null);
                    }
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedType(typeof(global::WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_CommonDataTemplates_CommonDataTemplates_obj60_BindingsWinRTTypeDetails))]
        private partial class CommonDataTemplates_obj3_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, global::Obvoto.Studio.Ui.CommonDataTemplates.ICommonDataTemplates_Bindings
        {
            /// <summary>
            /// The settings view model the second template binds against. Its AudioSourceSelection
            /// child feeds every element binding.
            /// </summary>
            private global::Obvoto.Studio.ViewModels.Settings.Recording.AudioSourceSettingViewModel dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            /// <summary>
            /// Dictionary that LookupConverter checks first. It is set through
            /// SetConverterLookupRoot, which must run before any converter lookup.
            /// </summary>
            private Microsoft.UI.Xaml.ResourceDictionary localResources;
            private bool removedDataContextHandler = false;
            // Fields for each binding that has a x:Name
            private global::System.WeakReference obj3;
            /// <summary>
            /// The deferred grid (id 4) that the banner flag loads and unloads. It is null while
            /// unloaded.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.Grid obj4;
            /// <summary>
            /// Last value of the banner flag. UpdateUnloadedElement reads it to decide between
            /// realizing and unloading the grid.
            /// </summary>
            private bool obj4LoadDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Button obj6;
            /// <summary>
            /// Holds the command for button 6 while that button is not connected. Connect applies
            /// it when the button appears.
            /// </summary>
            private global::System.Windows.Input.ICommand obj6CommandDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.Button obj7;
            private global::System.Windows.Input.ICommand obj7CommandDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj8;
            /// <summary>
            /// Glyph kept for the FontIcon while it is unloaded. Connect applies it when the icon
            /// appears.
            /// </summary>
            private global::System.String obj8GlyphDeferredValue;
            private global::Microsoft.UI.Xaml.Controls.DropDownButton obj9;
            private global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView obj10;
            private global::Microsoft.UI.Xaml.Controls.Border obj13;
            private global::Microsoft.UI.Xaml.Controls.Button obj14;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj16;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj17;
            /// <summary>
            /// Tracker that follows property changes on the data root. It is created in the
            /// constructor and keeps only a weak reference back to this object.
            /// </summary>
            private Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings.CommonDataTemplates_obj3_BindingsTracking bindingsTracking;
            /// <summary>
            /// Connection ids waiting for a deferred load or unload decision. CompleteUpdate drains
            /// the queue after each update.
            /// </summary>
            private System.Collections.Generic.Queue<int> UnloadedElementsToUpdate = new System.Collections.Generic.Queue<int>();
            /// <summary>
            /// CommonDataTemplates_obj3_Bindings
            /// </summary>
            public CommonDataTemplates_obj3_Bindings()
            {
                // The tracker receives this instance but holds it weakly, so it does not extend
                // this object's lifetime.
                bindingsTracking = new Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings.CommonDataTemplates_obj3_BindingsTracking(this);
            }
            /// <summary>
            /// Caches each named element by connection id. Only the root StackPanel is held weakly.
            /// Buttons 6 and 7 and icon 8 sit inside the deferred grid, so as they connect they get
            /// any value saved while they were unloaded.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                case 3:
                    this.obj3 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.StackPanel>(target));
                    break;
                case 4:
                    this.obj4 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                    break;
                case 6:
                    this.obj6 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    if (this.obj6 != null)
                    {
                        // Reapplies the command saved in obj6CommandDeferredValue, which is null
                        // if no update has run yet.
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj6, this.obj6CommandDeferredValue, null);
                    }
                    break;
                case 7:
                    this.obj7 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    if (this.obj7 != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj7, this.obj7CommandDeferredValue, null);
                    }
                    break;
                case 8:
                    this.obj8 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                    if (this.obj8 != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(this.obj8, this.obj8GlyphDeferredValue, null);
                    }
                    break;
                case 9:
                    this.obj9 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.DropDownButton>(target);
                    break;
                case 10:
                    this.obj10 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.GroupedListView>(target);
                    // Hooks the grouped list into the tracker so that user selection can flow back
                    // through UpdateTwoWay_10_SelectedItem.
                    this.bindingsTracking.RegisterTwoWayListener_10(this.obj10);
                    break;
                case 13:
                    this.obj13 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Border>(target);
                    break;
                case 14:
                    this.obj14 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                    break;
                case 16:
                    this.obj16 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                case 17:
                    this.obj17 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.TextBlock>(target);
                    break;
                default:
                    break;
                }
            }
            /// <summary>
            /// Returns null because no element in this template needs a separate connector.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
            }
            /// <summary>
            /// A null new DataContext keeps the old root and skips the update. SetDataRoot still
            /// releases the tracker's listeners first.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Container adapter. It always returns -1, so only the phase passed in is processed.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            public void ResetTemplate()
            {
                Recycle();
            }
            /// <summary>
            /// Same phasing as the first template: phase 0 sets the root and detaches the
            /// DataContextChanged route once. Any phase then runs Update_ with the bit 1 &lt;&lt;
            /// phase.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == (0)) 
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // Detaches from the root StackPanel only if the weak reference still has a
                        // target. The flag is set anyway, so no second attempt is made.
                        if (obj3.Target is global::Microsoft.UI.Xaml.Controls.StackPanel element0)
                        {
                            element0.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    initialized = true;
                }
                Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.AudioSourceSettingViewModel>(item), 1 << (int)phase);
            }
            /// <summary>
            /// Called through ResetTemplate when the container reuses this template. It detaches
            /// the tracker's listeners.
            /// </summary>
            public void Recycle()
            {
                this.bindingsTracking.ReleaseAllListeners();
            }
            /// <summary>
            /// Initialize
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    this.Update();
                }
            }
            /// <summary>
            /// Full update with NOT_PHASED. Afterwards, UpdateTwoWay_10_SelectedItem accepts writes
            /// because initialized is true.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }
            /// <summary>
            /// Besides releasing listeners, this clears initialized, so a later Initialize runs
            /// Update again and selection write-back is ignored until then.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }
            /// <summary>
            /// Forgets unloaded elements and saves their current values first. Unloading the grid
            /// (4) cascades to buttons 6 and 7, and button 7 cascades to icon 8. Ids 6 and 7 also
            /// store their Command, and 8 stores its Glyph, so Connect can restore them later.
            /// Unknown ids throw.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                switch(connectionId)
                {
                case 4:
                    if (this.obj4 != null)
                    {
                        this.obj4 = null;
                    }
                    // The children go with the grid, so they are disconnected even if obj4 was
                    // already null.
                    DisconnectUnloadedObject(6);
                    DisconnectUnloadedObject(7);
                    break;
                case 6:
                    if (this.obj6 != null)
                    {
                        // The command is read from the button before the reference is dropped.
                        // Reversing these two lines would lose it.
                        obj6CommandDeferredValue = this.obj6.Command;
                        this.obj6 = null;
                    }
                    break;
                case 7:
                    if (this.obj7 != null)
                    {
                        obj7CommandDeferredValue = this.obj7.Command;
                        this.obj7 = null;
                    }
                    DisconnectUnloadedObject(8);
                    break;
                case 8:
                    if (this.obj8 != null)
                    {
                        obj8GlyphDeferredValue = this.obj8.Glyph;
                        this.obj8 = null;
                    }
                    break;
                default:
                    throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }
            /// <summary>
            /// UpdateUnloadedElement
            /// </summary>
            private void UpdateUnloadedElement(int connectionId)
            {
                switch(connectionId)
                {
                case 4:
                    if (this.obj4LoadDeferredValue)
                    {
                        var element0 = obj3.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                        // FindName on the root realizes the deferred element with this name.
                        // Connect then receives its parts, including ids 4, 6, 7 and 8.
                        var element = element0.FindName("Main_AudioSource_WaveLinkBanner");
                    }
                    else
                    {
                        if (this.obj4 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(this.obj4);
                        }
                        // Disconnects even when obj4 was already null, so the children's
                        // references are still cleared.
                        DisconnectUnloadedObject(4);
                    }
                    return;
                default:
                    throw new global::System.ArgumentException("Invalid connectionId.");
                }
            }
            /// <summary>
            /// Set the data root/context and call the per-property update handlers.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners are released before the new root is stored, so no change event from
                // the previous view model can reach these bindings. This happens even when the new
                // root is null and rejected.
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Recording.AudioSourceSettingViewModel>(newDataRoot);
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Supplies the dictionary that converter lookups check first.
            /// </summary>
            public void SetConverterLookupRoot(Microsoft.UI.Xaml.ResourceDictionary resources)
            {
                this.localResources = resources;
            }
            /// <summary>
            /// Looks in the local dictionary, then falls back to application resources. The result
            /// is cast to IValueConverter, so a key found with another type fails at the cast.
            /// </summary>
            public Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                return localResources.ContainsKey(key) ? (Microsoft.UI.Xaml.Data.IValueConverter)localResources[key] : (Microsoft.UI.Xaml.Data.IValueConverter)Microsoft.UI.Xaml.Application.Current.Resources[key];
            }
            /// <summary>
            /// Drains the queue until it is empty and processes each id in order. The phase
            /// argument is not consulted.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                while(this.UnloadedElementsToUpdate.Count > 0)
                {
                    UpdateUnloadedElement(this.UnloadedElementsToUpdate.Dequeue());
                }
            }
            /// <summary>
            /// Reattaches child listeners to the new root, then updates the AudioSourceSelection
            /// branch when the root is non-null. The close glyph is always pushed, even without a
            /// root. The queue is flushed last, once every value has been set.
            /// </summary>
            private void Update_(global::Obvoto.Studio.ViewModels.Settings.Recording.AudioSourceSettingViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // DATA_CHANGED is included, so property-change notifications reach this branch
                    // as well as full and phase-0 updates.
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioSourceSelection((global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel) obj.AudioSourceSelection, phase);
                    }
                }
                Update_Obvoto_Icons_ObvotoIcons_Close_Outlined_M("\uEB42", phase);
                this.CompleteUpdate(phase);
            }
            /// <summary>
            /// Repoints the tracker at the selection object, then updates each child value.
            /// Commands and the option list pass only for phase 0 or NOT_PHASED. The flags and the
            /// selected option also accept DATA_CHANGED, so a change notification refreshes them
            /// and leaves the commands and list alone.
            /// </summary>
            private void Update_AudioSourceSelection(global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_AudioSourceSelection(obj);
                if (obj != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioSourceSelection_IsWaveLinkBannerVisible((global::System.Boolean) obj.IsWaveLinkBannerVisible, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_AudioSourceSelection_OpenWaveLinkCommand((global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand) obj.OpenWaveLinkCommand, phase);
                        Update_AudioSourceSelection_DismissWaveLinkBannerCommand((global::CommunityToolkit.Mvvm.Input.IRelayCommand) obj.DismissWaveLinkBannerCommand, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioSourceSelection_SelectedGroupedOption((global::Obvoto.Studio.ViewModels.AudioSourcePickerItem) obj.SelectedGroupedOption, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                    {
                        Update_AudioSourceSelection_GroupedOptions((global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.AudioSourcePickerItem>) obj.GroupedOptions, phase);
                    }
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioSourceSelection_IsWaveLinkPromotionVisible((global::System.Boolean) obj.IsWaveLinkPromotionVisible, phase);
                    }
                }
            }
            /// <summary>
            /// Records the flag, then loads or unloads the banner grid at once. For example, true
            /// then false: the first call realizes the grid through FindName, and the second
            /// unloads obj4 and saves the commands and glyph of 6, 7 and 8 into their deferred
            /// fields.
            /// </summary>
            private void Update_AudioSourceSelection_IsWaveLinkBannerVisible(global::System.Boolean obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    {
                        this.obj4LoadDeferredValue = obj;
                        if (obj == true)
                        {
                            // Uses the weakly held root StackPanel as the scope for the name
                            // lookup.
                            var element0 = obj3.Target as global::Microsoft.UI.Xaml.Controls.StackPanel;
                            var element = element0.FindName("Main_AudioSource_WaveLinkBanner");
                        }
                        else
                        {
                            if (obj4 != null)
                            {
                                global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj4);
                            }
                            DisconnectUnloadedObject(4);
                        }
                    }
                }
            }
            /// <summary>
            /// Hands the same command to four elements. Button 6 is inside the deferred grid, so
            /// while it is unloaded the command is stored for Connect. Button 14 gets the command
            /// directly, and text blocks 16 and 17 get it through the HtmlLinkCommand setter.
            /// </summary>
            private void Update_AudioSourceSelection_OpenWaveLinkCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if(obj6 != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj6, obj, null);
                    }
                    else
                    {
                        obj6CommandDeferredValue = obj;
                    }
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj14, obj, null);
                    XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(obj16, obj, null);
                    XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Resources_TextBlockExtensions_HtmlLinkCommand(obj17, obj, null);
                }
            }
            /// <summary>
            /// Button 7 lives in the deferred grid too, so the command is stored when the button is
            /// absent and applied when it is connected.
            /// </summary>
            private void Update_AudioSourceSelection_DismissWaveLinkBannerCommand(global::CommunityToolkit.Mvvm.Input.IRelayCommand obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if(obj7 != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj7, obj, null);
                    }
                    else
                    {
                        obj7CommandDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets the close icon's glyph, or stores it while the icon is unloaded. The string is
            /// a fixed value passed in by Update_.
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_Close_Outlined_M(global::System.String obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    if(obj8 != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj8, obj, null);
                    }
                    else
                    {
                        obj8GlyphDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// When the option is non-null its DisplayName becomes the dropdown's content. When it
            /// is null, the content is left as it was. In both cases the list's SelectedItem is
            /// set, so a null clears the list selection.
            /// </summary>
            private void Update_AudioSourceSelection_SelectedGroupedOption(global::Obvoto.Studio.ViewModels.AudioSourcePickerItem obj, int phase)
            {
                if (obj != null)
                {
                    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_AudioSourceSelection_SelectedGroupedOption_DisplayName((global::System.String) obj.DisplayName, phase);
                    }
                }
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(obj10, obj, null);
                }
            }
            private void Update_AudioSourceSelection_SelectedGroupedOption_DisplayName(global::System.String obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ContentControl_Content(obj9, obj, null);
                }
            }
            /// <summary>
            /// Sets the option collection as the grouped list's item source, only on phase 0 or
            /// full updates.
            /// </summary>
            private void Update_AudioSourceSelection_GroupedOptions(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.Studio.ViewModels.AudioSourcePickerItem> obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED)) != 0)
                {
                    XamlBindingSetters.Set_Obvoto_BaseClasses_WinUI_Ui_Controls_GroupedListView_ItemSource(obj10, obj, null);
                }
            }
            /// <summary>
            /// Converts the flag to a Visibility through the BoolToVisibleConverter resource, once
            /// for border 13 and once for button 14, so both always share the same visibility.
            /// </summary>
            private void Update_AudioSourceSelection_IsWaveLinkPromotionVisible(global::System.Boolean obj, int phase)
            {
                if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj13, (Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(Microsoft.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj14, (Microsoft.UI.Xaml.Visibility)LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(Microsoft.UI.Xaml.Visibility), null, null));
                }
            }
            /// <summary>
            /// Writes the list's selection back into the view model. It does nothing before
            /// initialization or while the root or its selection object is null, so a selection
            /// made during setup or after StopTracking is not stored.
            /// </summary>
            private void UpdateTwoWay_10_SelectedItem()
            {
                if(initialized && this.dataRoot != null && this.dataRoot.AudioSourceSelection != null)
                {
                    // The cast fails if the list holds a selected item that is not a picker item.
                    this.dataRoot.AudioSourceSelection.SelectedGroupedOption = (global::Obvoto.Studio.ViewModels.AudioSourcePickerItem)this.obj10.SelectedItem;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            private partial class CommonDataTemplates_obj3_BindingsTracking
            {
                /// <summary>
                /// Weak reference to the bindings object, so this tracker, reachable from
                /// view-model event subscriptions, does not keep the bindings alive.
                /// </summary>
                System.WeakReference<Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings> weakRefToBindingObj; 
                public CommonDataTemplates_obj3_BindingsTracking(Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings>(obj);
                }
                /// <summary>
                /// Returns the bindings object if it still exists. When it has been collected, the
                /// reference is dropped and all listeners are released, so later events return
                /// early.
                /// </summary>
                public Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings TryGetBindingObject()
                {
                    Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                /// <summary>
                /// Passes null to both child-listener updaters, the same methods Update_ uses to
                /// point listening at the current objects.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                    UpdateChildListeners_AudioSourceSelection(null);
                }
                Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel cache_AudioSourceSelection;
                /// <summary>
                /// Handles change notifications from the root view model. A null or empty property
                /// name, meaning every property, and the name "AudioSourceSelection" both rerun the
                /// selection branch with DATA_CHANGED. Other names only flush the queue.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj3_Bindings bindingObj = TryGetBindingObject();
                    if (bindingObj!= null)
                    {
                        string propName = e.PropertyName;
                        // The cast yields null when the sender is not the expected view model, and
                        // the branch update is then skipped.
                        global::Obvoto.Studio.ViewModels.Settings.Recording.AudioSourceSettingViewModel cachedSender = sender as global::Obvoto.Studio.ViewModels.Settings.Recording.AudioSourceSettingViewModel;
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (cachedSender != null)
                            {
                                bindingObj.Update_AudioSourceSelection(cachedSender.AudioSourceSelection, DATA_CHANGED);
                            }
                        }
                        else if (propName == "AudioSourceSelection" && cachedSender != null)
                        {
                            bindingObj.Update_AudioSourceSelection(cachedSender.AudioSourceSelection, DATA_CHANGED);
                        }
                        // Runs after either branch, so loads or unloads queued during the update
                        // are processed before the handler returns.
                        bindingObj.CompleteUpdate(DATA_CHANGED);
                    }
                }
            }
        }
    }
}
