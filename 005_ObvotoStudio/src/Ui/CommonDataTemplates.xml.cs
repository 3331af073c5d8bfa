/*
 * Binds setting view models to a DeviceSetting element and a ComboBoxEx inside data templates,
 * keeping the combo box's item list and selection in step with the view model in both directions.
 * Each bindings class holds a data root, pushes its values into the elements through
 * XamlBindingSetters, and hands event subscriptions to a nested tracking class that caches each
 * observed source so it can unhook it later. Values flow from SetDataRoot or ProcessBindings into
 * Update_, which walks down to child properties; property-change events re-enter the same Update_
 * methods with DATA_CHANGED. The reverse path starts at a SelectedItem callback on the combo box
 * and writes the selection back into the view model once initialized is set.
 */
#pragma warning disable 1591
#pragma warning disable 8786
#pragma warning disable 8305
#pragma warning disable 8981
namespace Obvoto.Studio.Ui
{
	public partial class CommonDataTemplates : global::Microsoft.UI.Xaml.ResourceDictionary, 
		global::Microsoft.UI.Xaml.Markup.IComponentConnector
	{
		private partial class CommonDataTemplates_obj74_Bindings : 
			global::Microsoft.UI.Xaml.IDataTemplateExtension,
			global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
			global::Microsoft.UI.Xaml.Markup.IComponentConnector,
			ICommonDataTemplates_Bindings
		{
			private partial class CommonDataTemplates_obj74_BindingsTracking
			{
				/// <summary>
				/// Moves the PropertyChanged and CollectionChanged subscriptions from the cached
				/// collection to obj; passing null only unhooks the old one.
				/// </summary>
				public void UpdateChildListeners_AudioInputs(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT>> obj)
				{
					// Reference comparison: calling again with the same instance does nothing, so
					// handlers are never attached twice to one collection.
					if (obj != cache_AudioInputs)
					{
						// Handlers are removed before the cache is cleared, so a replaced
						// collection cannot keep calling into this tracker.
						if (cache_AudioInputs != null)
						{
							((global::System.ComponentModel.INotifyPropertyChanged)cache_AudioInputs).PropertyChanged -= PropertyChanged_AudioInputs;
							((global::System.Collections.Specialized.INotifyCollectionChanged)cache_AudioInputs).CollectionChanged -= CollectionChanged_AudioInputs;
							cache_AudioInputs = null;
						}
						if (obj != null)
						{
							cache_AudioInputs = obj;
							((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_AudioInputs;
							((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_AudioInputs;
						}
					}
				}

				public void PropertyChanged_SelectedAudioInput(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj74_Bindings bindings;
					if (((bindings = TryGetBindingObject()) != null && (string.IsNullOrEmpty(e.PropertyName))))
					{
					}
				}

				/// <summary>
				/// Same swap pattern as the collection version, but a single item only raises
				/// PropertyChanged, so only that event is hooked.
				/// </summary>
				public void UpdateChildListeners_SelectedAudioInput(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT> obj)
				{
					if (obj != cache_SelectedAudioInput)
					{
						if (cache_SelectedAudioInput != null)
						{
							((global::System.ComponentModel.INotifyPropertyChanged)cache_SelectedAudioInput).PropertyChanged -= PropertyChanged_SelectedAudioInput;
							cache_SelectedAudioInput = null;
						}
						if (obj != null)
						{
							cache_SelectedAudioInput = obj;
							((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_SelectedAudioInput;
						}
					}
				}

				/// <summary>
				/// The callback looks up the bindings object on every SelectedItem change and does
				/// nothing when TryGetBindingObject returns null.
				/// </summary>
				public void RegisterTwoWayListener_75(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
				{
					sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
					{
						global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj74_Bindings bindings;
						if ((bindings = TryGetBindingObject()) != null)
						{
							bindings.UpdateTwoWay_75_SelectedItem();
						}
					});
				}
			}
		}

		/// <summary>
		/// Binds an EDIDModeSettingViewModel: AudioVideoState.IsModifyingSettingsAllowed goes to
		/// DeviceSetting.IsSettingEnabled, EDIDModes to the combo box's ItemsSource, and
		/// SelectedEDIDMode is synced both ways with its SelectedItem.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
		[global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
		private class CommonDataTemplates_obj78_Bindings : 
			global::Microsoft.UI.Xaml.IDataTemplateExtension,
			global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
			global::Microsoft.UI.Xaml.Markup.IComponentConnector,
			ICommonDataTemplates_Bindings
		{
			/// <summary>
			/// Current view model; written by SetDataRoot and by the tracker's
			/// UpdateChildListeners_ when given a non-null object, and read by the two-way
			/// write-back.
			/// </summary>
			private global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel dataRoot;

			/// <summary>
			/// Gates UpdateTwoWay_79_SelectedItem; set after phase 0 or Update, cleared by
			/// StopTracking.
			/// </summary>
			private bool initialized = false;

			/// <summary>
			/// Bit 31 flags a full update outside phased rendering; as an int it is the sign bit,
			/// which is fine because it is only used in bitwise masks.
			/// </summary>
			private const int NOT_PHASED = (1 << 31);

			/// <summary>
			/// Bit 30 flags updates triggered by PropertyChanged events rather than by rendering
			/// phases.
			/// </summary>
			private const int DATA_CHANGED = (1 << 30);

			/// <summary>
			/// Ensures DataContextChanged is unhooked from the DeviceSetting only once, on the
			/// first phase-0 pass.
			/// </summary>
			private bool removedDataContextHandler = false;

			/// <summary>
			/// Held weakly so the bindings do not keep the element alive; every use checks Target
			/// before touching it.
			/// </summary>
			private global::System.WeakReference obj78;

			private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj79;

			private CommonDataTemplates_obj78_BindingsTracking bindingsTracking;

			public CommonDataTemplates_obj78_Bindings()
			{
				bindingsTracking = new CommonDataTemplates_obj78_BindingsTracking(this);
			}

			/// <summary>
			/// Wires elements by connection id: 78 is the DeviceSetting, 79 the combo box; other
			/// ids are ignored.
			/// </summary>
			public void Connect(int connectionId, object target)
			{
				switch(connectionId)
				{
					case 78:
					this.obj78 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
					break;
					case 79:
					this.obj79 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
					// The two-way listener is attached as soon as the combo box arrives; writes
					// through it are ignored until initialized is true.
					bindingsTracking.RegisterTwoWayListener_79(obj79);
					break;
				}
			}

			[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
			public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
			{
				// Always returns null.
				return null;
			}

			/// <summary>
			/// Pushes values only when the new data context is non-null; for null, SetDataRoot has
			/// already dropped all listeners, so the element keeps its last values but stops
			/// tracking.
			/// </summary>
			public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
			{
				if (SetDataRoot(args.NewValue))
				{
					Update();
				}
			}

			public bool ProcessBinding(uint phase)
			{
				// Only the int-phase overload below is supported.
				throw new global::System.NotSupportedException();
			}

			/// <summary>
			/// Adapts list-container events to the overload below and returns its nextPhase, which
			/// is always -1, so no later phase is ever requested.
			/// </summary>
			public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
			{
				int __phase = 0;
				ProcessBindings(args.Item,args.ItemIndex,(int)args.Phase,out __phase);
				return __phase;
			}

			public void ResetTemplate()
			{
				Recycle();
			}

			/// <summary>
			/// Phase 0 takes the item as the data root and detaches DataContextChanged, because the
			/// container now supplies the item directly. The phase is turned into a bit: phase 0
			/// gives 1, which matches the (1 &lt;&lt; 0) mask in Update_ and pushes every value;
			/// phase 1 gives 2, which matches nothing, so only the root subscription is refreshed.
			/// </summary>
			public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
			{
				nextPhase = -1;
				if (phase == (0))
				{
					nextPhase = -1;
					// A null item leaves dataRoot unchanged, but SetDataRoot still releases every
					// listener first.
					SetDataRoot(item);
					if (!removedDataContextHandler)
					{
						removedDataContextHandler = true;
						global::Obvoto.Studio.Ui.DeviceSetting element78 = this.obj78.Target as global::Obvoto.Studio.Ui.DeviceSetting;
						if (element78 != null)
						{
							element78.DataContextChanged -= DataContextChangedHandler;
						}
					}
					initialized = true;
				}
				// Uses item, not dataRoot, so in phase 0 a null item is passed on as null even
				// though dataRoot kept its previous value.
				Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel>(item), (1 << (int)phase));
			}

			public void Recycle()
			{
				bindingsTracking.ReleaseAllListeners();
			}

			/// <summary>
			/// Skips the full push when phase 0 has already run, so values are not assigned twice.
			/// </summary>
			public void Initialize()
			{
				if (!initialized)
				{
					Update();
				}
			}
			
			/// <summary>
			/// Full refresh of every binding from dataRoot; NOT_PHASED passes every phase check.
			/// </summary>
			public void Update()
			{
				this.Update_(dataRoot, NOT_PHASED);
				initialized = true;
			}

			/// <summary>
			/// Clearing initialized stops combo-box selections from being written back until the
			/// next Update or phase-0 pass.
			/// </summary>
			public void StopTracking()
			{
				bindingsTracking.ReleaseAllListeners();
				initialized = false;
			}

			public void DisconnectUnloadedObject(int connectionId)
			{
				// Throws ArgumentException for every connection id.
				throw new global::System.ArgumentException("No unloadable elements to disconnect.");
			}

			/// <summary>
			/// Releases every listener before taking the new root, so no handler stays on the old
			/// view model; returns true only for a non-null root, which callers use to decide
			/// whether to push values.
			/// </summary>
			public bool SetDataRoot(object newDataRoot)
			{
				bindingsTracking.ReleaseAllListeners();
				if (newDataRoot != null)
				{
					dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel>(newDataRoot);
					return true;
				}
				return false;
			}
			
			/// <summary>
			/// Hooks the root's PropertyChanged first (which also stores obj as dataRoot), then
			/// refreshes the children. ItemsSource is set before SelectedItem, so the selection is
			/// applied to a list that already holds the new items. A null obj only unhooks the
			/// root; child listeners and element values stay as they were.
			/// </summary>
			private void Update_(global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_(obj);
				if (obj != null)
				{
					if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
					{
						Update_AudioVideoState(obj.AudioVideoState, phase);
						Update_EDIDModes(obj.EDIDModes, phase);
						Update_SelectedEDIDMode(obj.SelectedEDIDMode, phase);
					}
				}
			}
			/// <summary>
			/// A null AudioVideoState is still recorded, which unhooks the old one, but
			/// IsSettingEnabled keeps its last value.
			/// </summary>
			private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
				if (obj != null)
				{
					if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
					{
						Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
					}
				}
			}
			private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
			{
				if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
				{
					// The DeviceSetting may have been collected, since it is only held weakly;
					// then the value is dropped.
					if ((obj78.Target as global::Obvoto.Studio.Ui.DeviceSetting) is not null)
					{
						global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled( obj78.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj); 
					}

				}
			}
			/// <summary>
			/// No null check here: a null collection is still assigned, which clears the combo
			/// box's ItemsSource.
			/// </summary>
			private void Update_EDIDModes(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>> obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_EDIDModes(obj);
				if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource( obj79, obj, null); 

				}
			}
			/// <summary>
			/// A null selection is also assigned, clearing SelectedItem on the combo box.
			/// </summary>
			private void Update_SelectedEDIDMode(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE> obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_SelectedEDIDMode(obj);
				if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem( obj79, obj, null); 

				}
			}
			/// <summary>
			/// Write-back from the combo box. The cast throws InvalidCastException if SelectedItem
			/// holds any other type; null passes. If the view model raises PropertyChanged for
			/// SelectedEDIDMode, the value comes back through PropertyChanged_ and is assigned to
			/// SelectedItem again.
			/// </summary>
			private void UpdateTwoWay_79_SelectedItem()
			{
				if (initialized && dataRoot != null)
				{
					dataRoot.SelectedEDIDMode = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>)this.obj79.SelectedItem;
				}
			}

			/// <summary>
			/// Owns every event subscription for the obj78 bindings and keeps the last object seen
			/// at each level, so a later call can unhook it.
			/// </summary>
			[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
			private class CommonDataTemplates_obj78_BindingsTracking
			{
				/// <summary>
				/// Weak so that view models holding this tracker's handlers do not keep the
				/// bindings object alive; set to null once the target has been collected.
				/// </summary>
				private global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings> weakRefToBindingObj;

				private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;

				public CommonDataTemplates_obj78_BindingsTracking(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings obj)
				{ 
					weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings>(obj);
				}

				/// <summary>
				/// When the bindings object has been collected, the reference is cleared before
				/// ReleaseAllListeners runs. That order matters: ReleaseAllListeners calls
				/// UpdateChildListeners_, which calls back into this method, and the null reference
				/// ends that loop at once. Later calls return null immediately.
				/// </summary>
				public global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings TryGetBindingObject()
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings bindings = null;
					if (weakRefToBindingObj != null)
					{
						weakRefToBindingObj.TryGetTarget(out bindings);
						if (bindings == null)
						{
							weakRefToBindingObj = null;
							ReleaseAllListeners();
						}
					}
					return bindings;
				}

				/// <summary>
				/// Passes null to every level, which unhooks all cached sources; called on recycle,
				/// StopTracking and every SetDataRoot.
				/// </summary>
				public void ReleaseAllListeners()
				{
					UpdateChildListeners_(null);
					UpdateChildListeners_AudioVideoState(null);
					UpdateChildListeners_EDIDModes(null);
					UpdateChildListeners_SelectedEDIDMode(null);
				}

				/// <summary>
				/// A null or empty property name means every property may have changed, so all
				/// three children are refreshed; otherwise only the named one is. Names not listed
				/// in the switch are ignored, and so is a sender that is not an
				/// EDIDModeSettingViewModel.
				/// </summary>
				public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings bindings;
					if ((bindings = TryGetBindingObject()) != null)
					{
						string propName = e.PropertyName;
						global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel obj = sender as global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel;
						if (string.IsNullOrEmpty(propName))
						{
							if (obj != null)
							{
								bindings.Update_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
								bindings.Update_EDIDModes(obj.EDIDModes, DATA_CHANGED);
								bindings.Update_SelectedEDIDMode(obj.SelectedEDIDMode, DATA_CHANGED);
							}

						}
						else
						{
							switch (propName)
							{
								case "AudioVideoState":
								if (obj != null)
								{
									bindings.Update_AudioVideoState(obj.AudioVideoState, DATA_CHANGED);
								}

								break;
								case "EDIDModes":
								if (obj != null)
								{
									bindings.Update_EDIDModes(obj.EDIDModes, DATA_CHANGED);
								}

								break;
								case "SelectedEDIDMode":
								if (obj != null)
								{
									bindings.Update_SelectedEDIDMode(obj.SelectedEDIDMode, DATA_CHANGED);
								}

								break;
							}
						}
					}
				}

				/// <summary>
				/// dataRoot serves as this level's cache. The current root is always unhooked, even
				/// when it is the same as obj, and then obj is rehooked, so handlers are never
				/// doubled; removing a handler that is not attached does nothing. With null,
				/// dataRoot keeps its value but is unhooked.
				/// </summary>
				public void UpdateChildListeners_(global::Obvoto.Studio.ViewModels.Settings.Video.EDIDModeSettingViewModel obj)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings bindings;
					if ((bindings = TryGetBindingObject()) != null)
					{
						if (bindings.dataRoot != null)
						{
							((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
						}
						if (obj != null)
						{
							bindings.dataRoot = obj;
							((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
						}
					}
				}

				/// <summary>
				/// Reacts to a full refresh (null or empty name) or to IsModifyingSettingsAllowed;
				/// other names are ignored.
				/// </summary>
				public void PropertyChanged_AudioVideoState(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings bindings;
					if ((bindings = TryGetBindingObject()) != null)
					{
						string propName = e.PropertyName;
						global::Obvoto.Studio.ViewModels.IAudioVideoState obj = sender as global::Obvoto.Studio.ViewModels.IAudioVideoState;
						if (string.IsNullOrEmpty(propName))
						{
							if (obj != null)
							{
								bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
							}

						}
						else if (propName == "IsModifyingSettingsAllowed")
						{
							if (obj != null)
							{
								bindings.Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, DATA_CHANGED);
							}

						}
					}
				}

				/// <summary>
				/// IAudioVideoState exposes PropertyChanged directly, so no cast to
				/// INotifyPropertyChanged is needed here.
				/// </summary>
				public void UpdateChildListeners_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj)
				{
					if (obj != cache_AudioVideoState)
					{
						if (cache_AudioVideoState != null)
						{
							cache_AudioVideoState.PropertyChanged -= PropertyChanged_AudioVideoState;
							cache_AudioVideoState = null;
						}
						if (obj != null)
						{
							cache_AudioVideoState = obj;
							obj.PropertyChanged += PropertyChanged_AudioVideoState;
						}
					}
				}

				private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>> cache_EDIDModes = null;

				private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE> cache_SelectedEDIDMode = null;

				public void PropertyChanged_EDIDModes(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings bindings;
					if (((bindings = TryGetBindingObject()) != null && (string.IsNullOrEmpty(e.PropertyName))))
					{
					}
				}

				public void CollectionChanged_EDIDModes(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings bindings;
					if ((bindings = TryGetBindingObject()) != null)
					{
					}
				}

				/// <summary>
				/// A collection can raise both events, so both are swapped together and the cache
				/// holds the instance they are attached to.
				/// </summary>
				public void UpdateChildListeners_EDIDModes(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE>> obj)
				{
					if (obj != cache_EDIDModes)
					{
						if (cache_EDIDModes != null)
						{
							((global::System.ComponentModel.INotifyPropertyChanged)cache_EDIDModes).PropertyChanged -= PropertyChanged_EDIDModes;
							((global::System.Collections.Specialized.INotifyCollectionChanged)cache_EDIDModes).CollectionChanged -= CollectionChanged_EDIDModes;
							cache_EDIDModes = null;
						}
						if (obj != null)
						{
							cache_EDIDModes = obj;
							((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_EDIDModes;
							((global::System.Collections.Specialized.INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_EDIDModes;
						}
					}
				}

				public void PropertyChanged_SelectedEDIDMode(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings bindings;
					if (((bindings = TryGetBindingObject()) != null && (string.IsNullOrEmpty(e.PropertyName))))
					{
					}
				}

				/// <summary>
				/// Same swap pattern for the selected mode item, which only raises PropertyChanged.
				/// </summary>
				public void UpdateChildListeners_SelectedEDIDMode(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_EDID_MODE> obj)
				{
					if (obj != cache_SelectedEDIDMode)
					{
						if (cache_SelectedEDIDMode != null)
						{
							((global::System.ComponentModel.INotifyPropertyChanged)cache_SelectedEDIDMode).PropertyChanged -= PropertyChanged_SelectedEDIDMode;
							cache_SelectedEDIDMode = null;
						}
						if (obj != null)
						{
							cache_SelectedEDIDMode = obj;
							((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_SelectedEDIDMode;
						}
					}
				}
				/// <summary>
				/// The lambda keeps this tracker alive through the combo box, but reaches the
				/// bindings object only through the weak reference, so the combo box does not keep
				/// the bindings reachable.
				/// </summary>
				public void RegisterTwoWayListener_79(global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx sourceObject)
				{
					sourceObject.RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) =>
					{
						global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj78_Bindings bindings;
						if ((bindings = TryGetBindingObject()) != null)
						{
							bindings.UpdateTwoWay_79_SelectedItem();
						}
					});
				}
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::WinRT.WinRTRuntimeClassNameAttribute("Microsoft.UI.Xaml.IDataTemplateExtension")]
		[global::WinRT.WinRTExposedTypeAttribute(typeof(WinRT.Obvoto_StudioVtableClasses.Obvoto_Studio_Ui_InfoScreens_InfoScreenDataTemplates_InfoScreenDataTemplates_obj32_BindingsWinRTTypeDetails))]
		private partial class CommonDataTemplates_obj82_Bindings : 
			global::Microsoft.UI.Xaml.IDataTemplateExtension,
			global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent,
			global::Microsoft.UI.Xaml.Markup.IComponentConnector,
			ICommonDataTemplates_Bindings
		{
			/// <summary>
			/// Same structure as the EDID-mode bindings, applied to a ColorRangeSettingViewModel:
			/// ColorRanges fills the combo box, SelectedColorRange follows its selection both ways,
			/// and IsModifyingSettingsAllowed drives IsSettingEnabled.
			/// </summary>
			private global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel dataRoot;

			private bool initialized = false;

			private const int NOT_PHASED = (1 << 31);

			private const int DATA_CHANGED = (1 << 30);

			private bool removedDataContextHandler = false;

			/// <summary>
			/// Weak reference to the DeviceSetting, checked for null before every use.
			/// </summary>
			private global::System.WeakReference obj82;

			private global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx obj83;

			private CommonDataTemplates_obj82_Bindings.CommonDataTemplates_obj82_BindingsTracking bindingsTracking;

			public CommonDataTemplates_obj82_Bindings()
			{
				bindingsTracking = new CommonDataTemplates_obj82_BindingsTracking(this);
			}

			/// <summary>
			/// Id 82 is the DeviceSetting and id 83 the combo box; the two-way listener is hooked
			/// when the combo box connects.
			/// </summary>
			public void Connect(int connectionId, object target)
			{
				switch(connectionId)
				{
					case 82:
					this.obj82 = new global::System.WeakReference(global::WinRT.CastExtensions.As<global::Obvoto.Studio.Ui.DeviceSetting>(target));
					break;
					case 83:
					this.obj83 = global::WinRT.CastExtensions.As<global::Obvoto.BaseClasses.WinUI.Ui.Controls.ComboBoxEx>(target);
					bindingsTracking.RegisterTwoWayListener_83(obj83);
					break;
				}
			}

			[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
			public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
			{
				return null;
			}

			/// <summary>
			/// Non-null data contexts trigger a full Update; null only drops the listeners.
			/// </summary>
			public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
			{
				if (SetDataRoot(args.NewValue))
				{
					Update();
				}
			}

			public bool ProcessBinding(uint phase)
			{
				throw new global::System.NotSupportedException();
			}

			public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
			{
				int __phase = 0;
				ProcessBindings(args.Item,args.ItemIndex,(int)args.Phase,out __phase);
				return __phase;
			}

			public void ResetTemplate()
			{
				Recycle();
			}

			/// <summary>
			/// Phase 0 sets the root and detaches DataContextChanged once; only bit 1 &lt;&lt; 0
			/// passes the masks below, so later phases only refresh the root subscription.
			/// </summary>
			public void ProcessBindings(object item, int itemIndex, int phase, out int nextPhase)
			{
				nextPhase = -1;
				if (phase == (0))
				{
					nextPhase = -1;
					SetDataRoot(item);
					if (!removedDataContextHandler)
					{
						removedDataContextHandler = true;
						global::Obvoto.Studio.Ui.DeviceSetting element82 = this.obj82.Target as global::Obvoto.Studio.Ui.DeviceSetting;
						if (element82 != null)
						{
							element82.DataContextChanged -= DataContextChangedHandler;
						}
					}
					initialized = true;
				}
				Update_(global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel>(item), (1 << (int)phase));
			}

			public void Recycle()
			{
				bindingsTracking.ReleaseAllListeners();
			}

			/// <summary>
			/// Runs the full Update only if no phase-0 pass or earlier Update has set initialized.
			/// </summary>
			public void Initialize()
			{
				if (!initialized)
				{
					Update();
				}
			}
			
			public void Update()
			{
				this.Update_(dataRoot, NOT_PHASED);
				initialized = true;
			}

			/// <summary>
			/// Drops all subscriptions and blocks the SelectedItem write-back until the next
			/// Update.
			/// </summary>
			public void StopTracking()
			{
				bindingsTracking.ReleaseAllListeners();
				initialized = false;
			}

			public void DisconnectUnloadedObject(int connectionId)
			{
				throw new global::System.ArgumentException("No unloadable elements to disconnect.");
			}

			/// <summary>
			/// Listeners are released before the cast, so the old view model is unhooked even when
			/// the new root is null and dataRoot stays unchanged.
			/// </summary>
			public bool SetDataRoot(object newDataRoot)
			{
				bindingsTracking.ReleaseAllListeners();
				if (newDataRoot != null)
				{
					dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel>(newDataRoot);
					return true;
				}
				return false;
			}
			
			/// <summary>
			/// Root subscription first, then AudioVideoState, the item list, and the selection, in
			/// that order, so SelectedItem is set after ItemsSource.
			/// </summary>
			private void Update_(global::Obvoto.Studio.ViewModels.Settings.Video.ColorRangeSettingViewModel obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_(obj);
				if (obj != null)
				{
					if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
					{
						Update_AudioVideoState(obj.AudioVideoState, phase);
						Update_ColorRanges(obj.ColorRanges, phase);
						Update_SelectedColorRange(obj.SelectedColorRange, phase);
					}
				}
			}
			private void Update_AudioVideoState(global::Obvoto.Studio.ViewModels.IAudioVideoState obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_AudioVideoState(obj);
				if (obj != null)
				{
					if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
					{
						Update_AudioVideoState_IsModifyingSettingsAllowed(obj.IsModifyingSettingsAllowed, phase);
					}
				}
			}
			private void Update_AudioVideoState_IsModifyingSettingsAllowed(bool obj, int phase)
			{
				if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
				{
					// Skips the write when the weakly held DeviceSetting has been collected.
					if ((obj82.Target as global::Obvoto.Studio.Ui.DeviceSetting) is not null)
					{
						global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Obvoto_Studio_Ui_DeviceSetting_IsSettingEnabled( obj82.Target as global::Obvoto.Studio.Ui.DeviceSetting, obj); 
					}

				}
			}
			/// <summary>
			/// A null ColorRanges is passed through and empties the combo box.
			/// </summary>
			private void Update_ColorRanges(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE>> obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_ColorRanges(obj);
				if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource( obj83, obj, null); 

				}
			}
			private void Update_SelectedColorRange(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE> obj, int phase)
			{
				bindingsTracking.UpdateChildListeners_SelectedColorRange(obj);
				if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem( obj83, obj, null); 

				}
			}
			/// <summary>
			/// Ignored before initialization or without a root; a SelectedItem that is not an
			/// EnumViewModel of EGAVDS_COLOR_RANGE makes the cast throw.
			/// </summary>
			private void UpdateTwoWay_83_SelectedItem()
			{
				if (initialized && dataRoot != null)
				{
					dataRoot.SelectedColorRange = (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE>)this.obj83.SelectedItem;
				}
			}

			[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2608")]
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
			private partial class CommonDataTemplates_obj82_BindingsTracking
			{
				/// <summary>
				/// Weak link back to the bindings object, cleared by TryGetBindingObject once the
				/// target is gone.
				/// </summary>
				private global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj82_Bindings> weakRefToBindingObj;

				private global::Obvoto.Studio.ViewModels.IAudioVideoState cache_AudioVideoState = null;

				private global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE>> cache_ColorRanges = null;

				private global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.EGAVDeviceSupport.EGAVDS_COLOR_RANGE> cache_SelectedColorRange = null;

				public CommonDataTemplates_obj82_BindingsTracking(global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj82_Bindings obj)
				{ 
					weakRefToBindingObj = new global::System.WeakReference<global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj82_Bindings>(obj);
				}

				/// <summary>
				/// Clears the weak reference before releasing listeners, so the nested call back
				/// into this method from UpdateChildListeners_ returns null instead of looping.
				/// </summary>
				public global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj82_Bindings TryGetBindingObject()
				{
					global::Obvoto.Studio.Ui.CommonDataTemplates.CommonDataTemplates_obj82_Bindings bindings = null;
					if (weakRefToBindingObj != null)
					{
						weakRefToBindingObj.TryGetTarget(out bindings);
						if (bindings == null)
						{
							weakRefToBindingObj = null;
							ReleaseAllListeners();
						}
					}
					return bindings;
				}

				/// <summary>
				/// Resets the root, the AudioVideoState, the color-range list, and the selection
				/// subscriptions by passing null to each.
				/// </summary>
				public void ReleaseAllListeners()
				{
					UpdateChildListeners_(null);
					UpdateChildListeners_AudioVideoState(null);
					UpdateChildListeners_ColorRanges(null);
					UpdateChildListeners_SelectedColorRange(null);
				}
			}
		}
	}
}
