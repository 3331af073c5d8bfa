/*
 * Keeps the elements of two list-row templates on a settings page in step with their row models:
 * one row shows a BackupEntry with an inline rename box, the other shows a RestoreOperation with
 * status text, icons and a progress ring. Each binder's Update_ takes the model and a phase
 * bitmask, writes plain property values straight into element properties, and queues function
 * bindings by name in PendingFunctionBindings; CompleteUpdate then runs each queued function once.
 * A tracker object holds only a weak reference to its binder, subscribes to the model's
 * PropertyChanged and feeds changes back with the DATA_CHANGED flag. In the BackupEntry row, text
 * typed into the rename box flows back into EditBuffer, and the box is loaded or unloaded as
 * IsEditing flips. The data root is set through ProcessBindings phase 0, SetDataRoot or the
 * data-context handler, and the queued functions read that root when they run.
 */
#pragma warning disable 1591

using WinRT;

namespace Obvoto.WaveLink.Views.Settings
{
    /// <summary>
    /// ObsSettingsView
    /// </summary>
    public sealed partial class ObsSettingsView : global::Microsoft.UI.Xaml.Controls.Page, global::Microsoft.UI.Xaml.Markup.IComponentConnector
    {
        private partial class ObsSettingsView_obj3_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IObsSettingsView_Bindings
        {
            /// <summary>
            /// Refreshes one BackupEntry row: it moves the tracker's subscription to obj, writes
            /// values whose phase test passes, then flushes queued function bindings through
            /// CompleteUpdate. IsEditing and EditBuffer also pass on DATA_CHANGED. FilePath,
            /// IsAutoBackup and the two text lines pass only on NOT_PHASED or phase 0, so they are
            /// written once per bind and are not refreshed by later change notifications.
            /// </summary>
            private void Update_(global::Obvoto.WaveLink.Models.Obs.BackupEntry obj, int phase)
            {
                // Runs before the null check, so a null entry still drops the old subscription; a
                // non-null entry gets the handler and becomes dataRoot.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // Example: a phase value of 1 (bit 0) matches this mask, while a value of 4
                    // (bit 2) matches nothing and skips the writes.
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        Update_IsEditing(obj.IsEditing, phase);
                        Update_EditBuffer(obj.EditBuffer, phase);

                    }
                    // Unlike the block above, this mask has no DATA_CHANGED bit, so these four
                    // properties are skipped when PropertyChanged_ drives the update.
                    if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                    {
                        Update_FilePath(obj.FilePath, phase);
                        Update_IsAutoBackup(obj.IsAutoBackup, phase);
                        Update_PrimaryText(obj.PrimaryText, phase);
                        Update_SecondaryText(obj.SecondaryText, phase);

                    }
                }
                // Sits outside the null check, so when the row is bound to nothing the Tag values
                // below are reset to null.
                if ((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    // obj5 is the rename box and exists only while it is loaded; until then its
                    // Tag value waits in obj5TagDeferredValue.
                    if(this.obj5 != null)
                    {
                        global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj5, obj, null);
                    } 
                    else 
                    { 
                        this.obj5TagDeferredValue = obj;
                    }
                    // These elements receive the whole entry as Tag, so any code that reads their
                    // Tag gets this row's BackupEntry.
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj6, obj, null);
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj8, obj, null);
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj9, obj, null);
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj10, obj, null);

                }

                // These calls only queue delegates; nothing is computed until CompleteUpdate below
                // runs each queued entry once with this phase.
                this.Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_962227889(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRestoreLabel_757602046(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_CanRename_1060199514(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRenameDisabledTooltip_1060199514(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetDeleteLabel_757602046(phase);
                // Update_ always passes the same fixed glyph string here.
                this.Update_Obvoto_Icons_ObvotoIcons_More_Outlined_M("\uEE81", phase);
                CompleteUpdate(phase);
            }

            /// <summary>
            /// Shows or removes the rename box according to IsEditing. True asks the row's Border
            /// to find RenameTextBox by name, which brings the deferred element into the tree so
            /// obj5 can be connected. False unloads obj5 if it is present and disconnects
            /// connection 5, so later updates find obj5 null and store deferred values instead.
            /// </summary>
            private void Update_IsEditing(bool obj, int phase)
            {
                // Queued first because the converter's result depends on IsEditing; it runs with
                // the other queued functions at CompleteUpdate.
                this.Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_962227889(phase);
                // RenameTextBox: Source=IsEditing, DataType=bool, AppliedPhases=<NOT_PHASED | phase>
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // Stored before branching, so the field holds the newest IsEditing value
                    // whether the box is being loaded or removed.
                    this.obj5LoadDeferredValue = obj;
                    if (obj)
                    {
                        ((global::Microsoft.UI.Xaml.FrameworkElement) (this.obj3.Target as global::Microsoft.UI.Xaml.Controls.Border)).FindName("RenameTextBox");
                    }
                    else
                    {
                        // The element may never have been loaded, for example when IsEditing
                        // starts out false, so UnloadObject is called only when obj5 exists.
                        if(this.obj5 != null)
                        {
                            global::Microsoft.UI.Xaml.Markup.XamlMarkupHelper.UnloadObject(obj5);
                        }
                        this.DisconnectUnloadedObject(5);
                    }
                }
            }
            /// <summary>
            /// Queues the converter under a fixed key, so repeated calls in one pass overwrite the
            /// same entry and the converter runs once per CompleteUpdate. Example: a full update
            /// reaches this both through Update_IsEditing and directly from Update_, yet the
            /// dictionary holds one entry when it is flushed.
            /// </summary>
            private void Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_962227889(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    
                    this.PendingFunctionBindings["Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_962227889"] = this.Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_BoolToCollapsedConverter_M_Convert_962227889;
                }
            }
            /// <summary>
            /// Writes EditBuffer into the rename box text. While the box is unloaded (obj5 null)
            /// the value is kept in obj5TextDeferredValue so it is not lost.
            /// </summary>
            private void Update_EditBuffer(string obj, int phase)
            {
                // RenameTextBox: Source=EditBuffer, DataType=string, AppliedPhases=<NOT_PHASED | phase>
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    if (this.obj5 != null)
                    {
                        global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBox_Text(obj5, obj, null);
                    } 
                    else
                    { 
                        this.obj5TextDeferredValue = obj;
                    }
                }
            }
            /// <summary>
            /// Sets obj7's Tag to the file path string, unlike the other Tag bindings, which carry
            /// the whole entry; only full or phase-0 updates write it.
            /// </summary>
            private void Update_FilePath(string obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(obj7, obj, null);
                }
            }
            /// <summary>
            /// The test has no DATA_CHANGED bit, so change notifications never requeue the restore
            /// label.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRestoreLabel_757602046(int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRestoreLabel_757602046"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRestoreLabel_757602046;
                }
            }
            /// <summary>
            /// The IsAutoBackup value is not written to any element; it only queues the two
            /// functions that depend on it, and those read their own inputs when run.
            /// </summary>
            private void Update_IsAutoBackup(bool obj, int phase)
            {
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_CanRename_1060199514(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRenameDisabledTooltip_1060199514(phase);
            }
            /// <summary>
            /// Same keyed queuing as the other function bindings: an entry that is already pending
            /// is replaced, not added a second time.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_CanRename_1060199514(int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_CanRename_1060199514"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_CanRename_1060199514;
                }
            }
            /// <summary>
            /// Paired with CanRename through Update_IsAutoBackup, so both are requeued together
            /// whenever IsAutoBackup is processed.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRenameDisabledTooltip_1060199514(int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRenameDisabledTooltip_1060199514"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetRenameDisabledTooltip_1060199514;
                }
            }
            /// <summary>
            /// Queued only on full or phase-0 updates, like the restore label.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetDeleteLabel_757602046(int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetDeleteLabel_757602046"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetDeleteLabel_757602046;
                }
            }
            /// <summary>
            /// The glyph passed in never varies, so writing it only on full or phase-0 passes is
            /// enough.
            /// </summary>
            private void Update_Obvoto_Icons_ObvotoIcons_More_Outlined_M(string obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_FontIcon_Glyph(obj11, obj, null);
                }
            }
            /// <summary>
            /// PrimaryText goes to TextBlock obj12; PropertyChanged_ does not handle this property,
            /// so changes to it show only after the row is bound again.
            /// </summary>
            private void Update_PrimaryText(string obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj12, obj, null);
                }
            }
            /// <summary>
            /// SecondaryText goes to TextBlock obj13 under the same one-time phase rule as
            /// PrimaryText.
            /// </summary>
            private void Update_SecondaryText(string obj, int phase)
            {
                if((phase & (NOT_PHASED | (1 << 0))) != 0)
                {
                    
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj13, obj, null);
                }
            }
            /// <summary>
            /// Two-way path from the rename box back to the model. The guard skips the write before
            /// the first update has set initialized and while no entry is bound, so text set during
            /// element setup is not copied into an entry.
            /// </summary>
            private void UpdateTwoWay_5_Text()
            {
                if(this.initialized && this.dataRoot != null)
                {
                    this.dataRoot.EditBuffer = this.obj5.Text;
                }
            }

            /// <summary>
            /// Signature shared by every entry in PendingFunctionBindings; the phase given to
            /// CompleteUpdate is passed to each delegate so it can apply its own phase test.
            /// </summary>
            private delegate void InvokeFunctionDelegate(int phase);

            /// <summary>
            /// Routes PropertyChanged events from the bound BackupEntry and Text changes from the
            /// rename box back into the binder. It stores only a weak reference to the binder, so
            /// the subscriptions it makes on the model do not by themselves keep the binder
            /// reachable.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class ObsSettingsView_obj3_BindingsTracking
            {
                /// <summary>
                /// Becomes null once the binder is found collected; after that every lookup returns
                /// null and every callback does nothing.
                /// </summary>
                private global::System.WeakReference<ObsSettingsView_obj3_Bindings> weakRefToBindingObj; 

                public ObsSettingsView_obj3_BindingsTracking(ObsSettingsView_obj3_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<ObsSettingsView_obj3_Bindings>(obj);
                }
                /// <summary>
                /// Returns the binder, or null when none is left. When a collected target is first
                /// found, the reference is cleared before ReleaseAllListeners runs, so the nested
                /// lookup inside that call sees no reference and returns at once instead of
                /// recursing.
                /// </summary>
                public ObsSettingsView_obj3_Bindings TryGetBindingObject()
                {
                    var target = default(ObsSettingsView_obj3_Bindings);
                    if (this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out target);
                        if (target == null)
                        {
                            // The binding object has been collected. Stop tracking.
                            this.weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }
                    return target;
                }

                /// <summary>
                /// Detaching is done by binding to null: UpdateChildListeners_ removes the handler
                /// from the current dataRoot and attaches nothing new.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                /// <summary>
                /// Handles PropertyChanged from the bound entry. A null or empty property name
                /// counts as every property changing and refreshes IsEditing and EditBuffer; a
                /// named change refreshes only that property, and other names change nothing.
                /// CompleteUpdate then flushes whatever was queued, such as the converter queued by
                /// Update_IsEditing.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    ObsSettingsView_obj3_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // The entry is taken from the event's sender, not from dataRoot; a sender
                        // of another type gives null, and no property is refreshed.
                        global::Obvoto.WaveLink.Models.Obs.BackupEntry dataSource0 = sender as global::Obvoto.WaveLink.Models.Obs.BackupEntry;
                        if(string.IsNullOrEmpty(propName))
                        {
                            if (dataSource0 != null)
                            {
                                // Both calls pass DATA_CHANGED alone, which satisfies their phase
                                // tests because those tests include that bit.
                                bindings.Update_IsEditing(dataSource0.IsEditing, DATA_CHANGED);
                                bindings.Update_EditBuffer(dataSource0.EditBuffer, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "IsEditing":
                                    if(dataSource0 != null)
                                    {
                                        bindings.Update_IsEditing(dataSource0.IsEditing, DATA_CHANGED);
                                    }
                                    break;
                                case "EditBuffer":
                                    if(dataSource0 != null)
                                    {
                                        bindings.Update_EditBuffer(dataSource0.EditBuffer, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                        // Called even when no case matched; the queue is then empty unless
                        // something left entries pending.
                        bindings.CompleteUpdate(DATA_CHANGED);
                    }
                }

                /// <summary>
                /// Moves the PropertyChanged subscription to obj. It first unsubscribes from the
                /// current dataRoot, so calling it again with the same entry does not attach the
                /// handler twice. A null obj removes the subscription but leaves dataRoot
                /// unchanged.
                /// </summary>
                public void UpdateChildListeners_(global::Obvoto.WaveLink.Models.Obs.BackupEntry obj)
                {
                    ObsSettingsView_obj3_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= (global::System.ComponentModel.PropertyChangedEventHandler)PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // dataRoot is assigned before subscribing, so the next call knows
                            // which object to unsubscribe from.
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += (global::System.ComponentModel.PropertyChangedEventHandler)PropertyChanged_;
                        }
                    }

                }
                /// <summary>
                /// Hooks the TextBox Text dependency property so that each change of the box text
                /// calls UpdateTwoWay_5_Text while the binder is still alive. The callback captures
                /// the tracker, not the binder, and looks the binder up on each call.
                /// </summary>
                public void RegisterTwoWayListener_5(global::Microsoft.UI.Xaml.Controls.TextBox sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.TextBox.TextProperty,
                        (sender, prop) =>
                        {
                            ObsSettingsView_obj3_Bindings bindings = TryGetBindingObject();
                            if (bindings != null)
                            {
                                bindings.UpdateTwoWay_5_Text();
                            }
                        });
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_WaveLinkVtableClasses.Obvoto_WaveLink_Views_Navigation_NavigationItemTemplateSelector_NavigationItemTemplateSelector_obj6_BindingsWinRTTypeDetails))]
        private partial class ObsSettingsView_obj24_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IObsSettingsView_Bindings
        {
            /// <summary>
            /// The RestoreOperation this row shows. SetDataRoot replaces it only with non-null
            /// values, so it keeps the previous operation when the new one is null.
            /// </summary>
            private global::Obvoto.WaveLink.Models.Obs.RestoreOperation dataRoot;
            /// <summary>
            /// Set after the first full update or phase-0 pass; Initialize reads it to skip repeat
            /// work, and StopTracking clears it.
            /// </summary>
            private bool initialized = false;
            /// <summary>
            /// NOT_PHASED is bit 31 (int.MinValue) and marks a full update; DATA_CHANGED, next, is
            /// bit 30 and marks a change notification. List phases use 1 &lt;&lt; phase, so phase 0
            /// is bit 1 &lt;&lt; 0 = 1 and cannot collide with either flag.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            
            /// <summary>
            /// The root Grid is held through a WeakReference and read back only in ProcessBindings
            /// to detach the data-context handler; that code checks whether Target is still alive.
            /// </summary>
            private global::System.WeakReference obj24; 
            /// <summary>
            /// Ensures the DataContextChanged handler is removed at most once, on the first phase-0
            /// pass.
            /// </summary>
            private bool removedDataContextHandler = false;
            /// <summary>
            /// These element fields are filled by Connect from their connection ids and then
            /// receive values from the update methods below.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj25; 
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj26; 
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj27; 
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj28; 
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj29; 
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj30; 
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj31; 
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj32; 
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj33; 
            /// <summary>
            /// Created in the constructor with a reference back to this binder; it attaches and
            /// releases the model change subscription.
            /// </summary>
            private ObsSettingsView_obj24_BindingsTracking bindingsTracking;

            // Metadata for x:Bind
            private global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            public ObsSettingsView_obj24_Bindings()
            {
                this.bindingsTracking = new ObsSettingsView_obj24_BindingsTracking(this);
                
            }
            

            // IComponentConnector
            public void Connect(int connectionId, object target)
            {
                // Maps each connection id to its element, and the default case ignores unknown
                // ids. Id 24, the root Grid, is wrapped in a WeakReference; the other elements are
                // kept as direct references.
                switch(connectionId)
                {
                case 24:
                    this.obj24 = new global::System.WeakReference(target.As<global::Microsoft.UI.Xaml.Controls.Grid>());
                    break;
                case 25:
                    this.obj25 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    break;
                case 26:
                    this.obj26 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    break;
                case 27:
                    this.obj27 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    break;
                case 28:
                    this.obj28 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    break;
                case 29:
                    this.obj29 = target.As<global::Microsoft.UI.Xaml.Controls.TextBlock>();
                    break;
                case 30:
                    this.obj30 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                    break;
                case 31:
                    this.obj31 = target.As<global::Microsoft.UI.Xaml.Controls.ProgressRing>();
                    break;
                case 32:
                    this.obj32 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                    break;
                case 33:
                    this.obj33 = target.As<global::Microsoft.UI.Xaml.Controls.FontIcon>();
                    break;
                default:
                    break;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // This template has no nested connectors, so every id returns null.
                return null;
            }

            /// <summary>
            /// Runs on the root Grid's DataContextChanged until ProcessBindings removes it. A null
            /// new context makes SetDataRoot return false, so the row keeps the previous operation
            /// and no update runs.
            /// </summary>
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(this.SetDataRoot(args.NewValue))
                {
                    this.Update();
                }
            }

            /// <summary>
            /// Adapter for list container events: it forwards item, index and phase, and returns
            /// the next phase, which the overload below always sets to -1.
            /// </summary>
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                this.ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            /// <summary>
            /// Resetting only releases the model subscription; element values stay until the next
            /// bind overwrites them.
            /// </summary>
            public void ResetTemplate()
            {
                this.Recycle();
            }

            
            
            /// <summary>
            /// Binds the row during list virtualization. Phase 0 sets the data root, detaches the
            /// DataContextChanged handler so data-context changes no longer update this row, and
            /// marks the binder initialized. Every phase then calls Update_ with 1 &lt;&lt; phase.
            /// Example: phase 0 gives 1, which passes every test in Update_; phase 1 gives 2, which
            /// passes none, so nothing is queued.
            /// </summary>
            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                nextPhase = -1;
                if (phase == 0)
                {
                    nextPhase = -1;
            
                    this.SetDataRoot(item);
                    if (!this.removedDataContextHandler)
                    {
                        this.removedDataContextHandler = true;
                        // The Grid may already be collected; in that case the handler is not
                        // removed, but the flag above is still set, so no later attempt is made.
                        var element = this.obj24.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if(element != null)
                        {
                            element.DataContextChanged -= this.DataContextChangedHandler;
                        }
                    }
                    this.initialized = true;
                }
                // Called for every phase, not only phase 0, so the subscription is refreshed to
                // this item on each pass.
                this.Update_(item.As<global::Obvoto.WaveLink.Models.Obs.RestoreOperation>(), 1 << phase);
            }

            // IDataTemplateComponent
            public void Recycle()
            {
                // Releases the change subscription for the current data root; dataRoot itself is
                // kept.
                this.bindingsTracking.ReleaseAllListeners();
            }
            // IObsSettingsView_Bindings
            public void Initialize()
            {
                // Only the first call does work; once Update or phase-0 processing has set
                // initialized, it returns without touching the elements.
                if(!this.initialized)
                {
                    this.Update();
                }
            }
            
            public void Update()
            {
                // NOT_PHASED passes every phase test, so a full update writes all properties and
                // queues all seven function bindings.
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                // Releasing listeners and clearing initialized together means the next Initialize
                // runs a full update again.
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            public void DisconnectUnloadedObject(int connectionId)
            {
                // Every call throws ArgumentException; this row registers no unloadable elements
                // to disconnect.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Returns whether a new root was accepted. Listeners are released before the swap, so
            /// the tracker lets go of the old root first. A null value is rejected and leaves
            /// dataRoot as it was.
            /// </summary>
            public bool SetDataRoot(object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = newDataRoot.As<global::Obvoto.WaveLink.Models.Obs.RestoreOperation>();
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Reads Status through TryGet_. Because TryGet_ always succeeds, this returns false
            /// only when dataRoot is null; val is then the enum's default value, and callers skip
            /// their setters.
            /// </summary>
            bool TryGet_Status(out global::Obvoto.WaveLink.Models.Obs.RestoreOperationStatus val)
            {
                global::Obvoto.WaveLink.Models.Obs.RestoreOperation _obj;
                if((this.TryGet_(out _obj))
                    && _obj != null)
                {
                    val = _obj.Status;
                    return true;
                }

                val = default(global::Obvoto.WaveLink.Models.Obs.RestoreOperationStatus);
                return false;
            }

            /// <summary>
            /// Root accessor used by the property readers; it never fails and may return null.
            /// </summary>
            bool TryGet_(out global::Obvoto.WaveLink.Models.Obs.RestoreOperation val)
            {
                val = this.dataRoot;
                return true;
            }

            /// <summary>
            /// Same pattern as TryGet_Status: it returns false only when no operation is bound. A
            /// bound operation whose ErrorMessage is null still returns true, so the converter
            /// receives null.
            /// </summary>
            bool TryGet_ErrorMessage(out string val)
            {
                global::Obvoto.WaveLink.Models.Obs.RestoreOperation _obj;
                if((this.TryGet_(out _obj))
                    && _obj != null)
                {
                    val = _obj.ErrorMessage;
                    return true;
                }

                val = default(string);
                return false;
            }

            /// <summary>
            /// Computes the status label once and writes the same string to obj25, obj26 and obj27;
            /// the visibility functions below decide which of them shows. With no bound operation
            /// it returns before touching any element, so the previous text stays.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStatusLabel_2323819837(int phase)
            {
                
                global::Obvoto.WaveLink.Models.Obs.RestoreOperationStatus targetValue;
                if (!TryGet_Status(out targetValue))
                {
                    return;
                }
                // The label is computed before the phase test, so on a pass whose phase fails the
                // test it is computed but not written.
                string cacheValue = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.GetStatusLabel(targetValue);
                
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj25, cacheValue, null);
                    
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj26, cacheValue, null);
                    
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(obj27, cacheValue, null);
                    
                }
            }
            /// <summary>
            /// obj25's Visibility comes from IsStatusPendingOrInProgress applied to the current
            /// Status, and is left as it was when no operation is bound.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusPendingOrInProgress_2323819837(int phase)
            {
                
                global::Obvoto.WaveLink.Models.Obs.RestoreOperationStatus targetValue;
                if (!TryGet_Status(out targetValue))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility cacheValue = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.IsStatusPendingOrInProgress(targetValue);
                
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj25, cacheValue);
                    
                }
            }
            /// <summary>
            /// One Visibility value drives both obj26 and obj32, so they show and hide together.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusDone_2323819837(int phase)
            {
                
                global::Obvoto.WaveLink.Models.Obs.RestoreOperationStatus targetValue;
                if (!TryGet_Status(out targetValue))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility cacheValue = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.IsStatusDone(targetValue);
                
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj26, cacheValue);
                    
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj32, cacheValue);
                    
                }
            }
            /// <summary>
            /// obj27 and obj33 likewise share the IsStatusFailed result.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusFailed_2323819837(int phase)
            {
                
                global::Obvoto.WaveLink.Models.Obs.RestoreOperationStatus targetValue;
                if (!TryGet_Status(out targetValue))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility cacheValue = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.IsStatusFailed(targetValue);
                
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj27, cacheValue);
                    
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj33, cacheValue);
                    
                }
            }
            /// <summary>
            /// Shows or hides obj29 from ErrorMessage through NullOrEmptyToCollapsedConverter; a
            /// bound operation with a null message still reaches the converter.
            /// </summary>
            private void Invoke_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_NullOrEmptyToCollapsedConverter_M_Convert_3113726711(int phase)
            {
                
                string targetValue;
                if (!TryGet_ErrorMessage(out targetValue))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility cacheValue = global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.NullOrEmptyToCollapsedConverter.Convert(targetValue);
                
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj29, cacheValue);
                    
                }
            }
            /// <summary>
            /// obj30's Visibility follows IsStatusPending for the current Status.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusPending_2323819837(int phase)
            {
                
                global::Obvoto.WaveLink.Models.Obs.RestoreOperationStatus targetValue;
                if (!TryGet_Status(out targetValue))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility cacheValue = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.IsStatusPending(targetValue);
                
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj30, cacheValue);
                    
                }
            }
            /// <summary>
            /// The ProgressRing obj31 is shown or hidden from IsStatusInProgress alone.
            /// </summary>
            private void Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusInProgress_2323819837(int phase)
            {
                
                global::Obvoto.WaveLink.Models.Obs.RestoreOperationStatus targetValue;
                if (!TryGet_Status(out targetValue))
                {
                    return;
                }
                global::Microsoft.UI.Xaml.Visibility cacheValue = global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.IsStatusInProgress(targetValue);
                
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    global::Obvoto.WaveLink.Views.Settings.ObsSettingsView.XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(obj31, cacheValue);
                    
                }
            }
            /// <summary>
            /// Runs each queued function binding once with the given phase. The queue is swapped
            /// for a fresh dictionary before the loop, so a delegate that queues more entries while
            /// running adds them to the new dictionary instead of changing the one being
            /// enumerated, which would make the foreach throw. Entries queued that way wait for the
            /// next CompleteUpdate.
            /// </summary>
            private void CompleteUpdate(int phase)
            {
                global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> _tempPendingFunctionBindings = PendingFunctionBindings;
                PendingFunctionBindings = new global::System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

                foreach (InvokeFunctionDelegate _delegate in _tempPendingFunctionBindings.Values)
                {
                    _delegate(phase);
                }

            }
            /// <summary>
            /// Refreshes a RestoreOperation row: it subscribes through the tracker, writes Status,
            /// Label and ErrorMessage when the phase matches, queues all seven function bindings,
            /// then flushes them. The function bindings are queued even for a null obj; when they
            /// run they read dataRoot, not obj.
            /// </summary>
            private void Update_(global::Obvoto.WaveLink.Models.Obs.RestoreOperation obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_Status(obj.Status, phase);
                        this.Update_Label(obj.Label, phase);
                        this.Update_ErrorMessage(obj.ErrorMessage, phase);

                    }
                }
                // Several of these keys were already queued by Update_Status above; the dictionary
                // keeps one entry per key, so GetStatusLabel, for example, still runs once per
                // CompleteUpdate.
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStatusLabel_2323819837(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusPendingOrInProgress_2323819837(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusDone_2323819837(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusFailed_2323819837(phase);
                this.Update_Obvoto_BaseClasses_WinUI_Ui_Resources_Converters_NullOrEmptyToCollapsedConverter_M_Convert_3113726711(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusPending_2323819837(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusInProgress_2323819837(phase);
                CompleteUpdate(phase);
            }

            /// <summary>
            /// Status is not written to any element directly; it queues the six function bindings
            /// that depend on it, the label and five visibilities, while the error-message
            /// converter is left to Update_.
            /// </summary>
            private void Update_Status(global::Obvoto.WaveLink.Models.Obs.RestoreOperationStatus obj, int phase)
            {
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStatusLabel_2323819837(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusPendingOrInProgress_2323819837(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusDone_2323819837(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusFailed_2323819837(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusPending_2323819837(phase);
                this.Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusInProgress_2323819837(phase);
            }
            /// <summary>
            /// Queues GetStatusLabel; assigning the same key more than once still leaves a single
            /// entry.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStatusLabel_2323819837(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStatusLabel_2323819837"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStatusLabel_2323819837;
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStatusLabel_2323819837"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStatusLabel_2323819837;
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStatusLabel_2323819837"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_GetStatusLabel_2323819837;
                    }
                }
            /// <summary>
            /// Queues the pending-or-in-progress visibility for obj25 under its own key.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusPendingOrInProgress_2323819837(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusPendingOrInProgress_2323819837"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusPendingOrInProgress_2323819837;
                }
            }
            /// <summary>
            /// Queues the done visibility shared by obj26 and obj32.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusDone_2323819837(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusDone_2323819837"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusDone_2323819837;
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusDone_2323819837"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusDone_2323819837;
                    }
                }
            /// <summary>
            /// Queues the failed visibility shared by obj27 and obj33.
            /// </summary>
            private void Update_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusFailed_2323819837(int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusFailed_2323819837"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusFailed_2323819837;
                    this.PendingFunctionBindings["Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusFailed_2323819837"] = this.Invoke_Obvoto_WaveLink_Views_Settings_ObsSettingsView_M_IsStatusFailed_2323819837;
                    }
                }
        }
    }
}

#pragma warning restore 1591
