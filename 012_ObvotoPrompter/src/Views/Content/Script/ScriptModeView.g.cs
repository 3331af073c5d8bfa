#pragma warning disable 1591

namespace Obvoto.Prompter.Views.Content.Script {
    
    
    /// <summary>
    /// ScriptModeView
    /// </summary>
    [global::WinRT.WinRTRuntimeClassNameAttribute(@"Microsoft.UI.Xaml.IUIElementOverrides")]
    [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_Studio_PrompterVtableClasses.Obvoto_Prompter_Views_Content_Script_ScriptSettingsControlWinRTTypeDetails))]
    public sealed class ScriptModeView : global::Microsoft.UI.Xaml.Controls.UserControl, 
        global::Microsoft.UI.Xaml.Markup.IComponentConnector {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
        private global::Microsoft.UI.Xaml.Controls.Grid ScriptMode_PlayScriptButton;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
        private bool _contentLoaded;

        [global::WinRT.WinRTExposedTypeAttribute(typeof(global::WinRT.Obvoto_Studio_PrompterVtableClasses.Obvoto_Prompter_Views_Content_Script_ScriptAppearanceControl_ScriptAppearanceControl_obj1_BindingsWinRTTypeDetails))]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::WinRT.WinRTRuntimeClassNameAttribute(@"Microsoft.UI.Xaml.Markup.IComponentConnector")]
        private class ScriptModeView_obj1_Bindings : global::Microsoft.UI.Xaml.Markup.IComponentConnector, IScriptModeView_Bindings
        {
            private global::Obvoto.Prompter.Views.Content.Script.ScriptModeView dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            private global::Microsoft.UI.Xaml.ResourceDictionary localResources = null;
            private global::System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement> converterLookupRoot = null;
            private global::Microsoft.UI.Xaml.Controls.Button obj3;
            private global::Microsoft.UI.Xaml.Controls.Button obj4;
            private global::Microsoft.UI.Xaml.Controls.Button obj5;
            private global::Microsoft.UI.Xaml.Controls.Button obj6;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj7;
            private global::Microsoft.UI.Xaml.Controls.FontIcon obj8;
            private global::Microsoft.UI.Xaml.Controls.ComboBox obj9;
            private global::Microsoft.UI.Xaml.Controls.Button obj10;
            private ScriptModeView_obj1_BindingsTracking bindingsTracking;

            private delegate void InvokeFunctionDelegate(int phase);
            private System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();

            public ScriptModeView_obj1_Bindings()
            {
                bindingsTracking = new ScriptModeView_obj1_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                    case 3:
                        obj3 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 4:
                        obj4 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 5:
                        obj5 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 6:
                        obj6 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    case 7:
                        obj7 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                        break;
                    case 8:
                        obj8 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.FontIcon>(target);
                        break;
                    case 9:
                        {
                            obj9 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.ComboBox>(target);
                            bindingsTracking.RegisterTwoWayListener_9(obj9);
                        }
                        break;
                    case 10:
                        obj10 = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Button>(target);
                        break;
                    default:
                        break;
                }
            }
            
            // GetBindingConnector(int connectionId, object target)
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null;
}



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

public void StopTracking()
{
    bindingsTracking.ReleaseAllListeners();
    initialized = false;
}

public void DisconnectUnloadedObject(int connectionId)
{
    throw new global::System.ArgumentException("No unloadable elements to disconnect.");
}

public bool SetDataRoot(object newDataRoot)
{
    bindingsTracking.ReleaseAllListeners();
    if (newDataRoot != null)
    {
        dataRoot = global::WinRT.CastExtensions.As<global::Obvoto.Prompter.Views.Content.Script.ScriptModeView>(newDataRoot);
        return true;
    }
    return false;
}

public void Activated(object obj, global::Microsoft.UI.Xaml.WindowActivatedEventArgs data)
{
    Initialize();
}

public void Loading(global::Microsoft.UI.Xaml.FrameworkElement src, object data)
{
    Initialize();
}

public void SetConverterLookupRoot(global::Microsoft.UI.Xaml.FrameworkElement rootElement)
{
    this.converterLookupRoot = new global::System.WeakReference<global::Microsoft.UI.Xaml.FrameworkElement>(rootElement);
}

public global::Microsoft.UI.Xaml.Data.IValueConverter LookupConverter(string key)
{
    if (this.localResources == null)
    {
        global::Microsoft.UI.Xaml.FrameworkElement rootElement;
        this.converterLookupRoot.TryGetTarget(out rootElement);
        this.localResources = rootElement.Resources;
        this.converterLookupRoot = null;
    }

    return this.localResources.ContainsKey(key) ? this.localResources[key] as global::Microsoft.UI.Xaml.Data.IValueConverter: global::Microsoft.UI.Xaml.Application.Current.Resources[key] as global::Microsoft.UI.Xaml.Data.IValueConverter;
}

private bool TryGet_ViewModel_AtStart(out bool val)
{
    global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel v;
    if (TryGet_ViewModel(out v) && v != null)
    {
        val = v.AtStart;
        return true;
    }
    else
    {
        val = false;
        return false;
    }
}


private bool TryGet_ViewModel(out global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel val)
{
    global::Obvoto.Prompter.Views.Content.Script.ScriptModeView v;
    if (TryGet_(out v) && v != default(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView))
    {
        val = v.ViewModel;
        return true;
    }
    else
    {
        val = default(global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel);
        return false;
    }
}

private bool TryGet_(out global::Obvoto.Prompter.Views.Content.Script.ScriptModeView val)
{
    val = this.dataRoot;
    return true;
}


private bool TryGet_ViewModel_IsScrolling(out bool val)
{
    global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel v;
    if (TryGet_ViewModel(out v) && v != null)
    {
        val = v.IsScrolling;
        return true;
    }
    else
    {
        val = false;
        return false;
    }
}

        
        private void Invoke_M_IsStopEnabled_994555849(int phase)
        {
            bool atStart;
            if(!TryGet_ViewModel_AtStart(out atStart)) {
                return;
            }

            bool isScrolling;
            if(!TryGet_ViewModel_IsScrolling(out isScrolling)) {
                return;
            }

            bool result = dataRoot.IsStopEnabled(atStart, isScrolling);
            if( (phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0 )
            {
                XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(this.obj5, result);
            }
        }
        
private void CompleteUpdate(int phase)
{
    System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate> savedPendingFunctionBindings = PendingFunctionBindings;
    PendingFunctionBindings = new System.Collections.Generic.Dictionary<string, InvokeFunctionDelegate>();
    foreach (InvokeFunctionDelegate invoke in savedPendingFunctionBindings.Values)
    {
        invoke(phase);
    }
}

private void Update_(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView obj, int phase)
{
    this.bindingsTracking.UpdateChildListeners_(obj);
    if (obj != default(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView))
    {
        if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
        {
            Update_ViewModel(obj.ViewModel, phase);
            Update_M_IsStopEnabled_994555849(phase);
        }
    }
    CompleteUpdate(phase);
}

private void Update_ViewModel(global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel obj, int phase)
{
    this.bindingsTracking.UpdateChildListeners_ViewModel(obj);
    if (obj != null)
    {
        if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
        {
            Update_ViewModel_ScrollToPreviousParagraphCommand(obj.ScrollToPreviousParagraphCommand, phase);
            Update_ViewModel_ToggleScrollCommand(obj.ToggleScrollCommand, phase);
        }
        if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
        {
            Update_ViewModel_StopScrollingCommand(obj.StopScrollingCommand, phase);
            Update_ViewModel_AtStart(obj.AtStart, phase);
            Update_ViewModel_IsScrolling(obj.IsScrolling, phase);
        }
        if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
        {
            Update_ViewModel_ScrollToNextParagraphCommand(obj.ScrollToNextParagraphCommand, phase);
        }
        if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
        {
            Update_ViewModel_IsNotScrolling(obj.IsNotScrolling, phase);
            Update_ViewModel_ScriptSelectionViewModel(obj.ScriptSelectionViewModel, phase);
        }
    }
}
private void Update_ViewModel_ScrollToPreviousParagraphCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
{
    if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
    {
        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj3, obj, null);
    }
}
private void Update_ViewModel_ToggleScrollCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
{
    if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
    {
        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj4, obj, null);
    }
}
private void Update_ViewModel_StopScrollingCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
{
    this.bindingsTracking.UpdateChildListeners_ViewModel_StopScrollingCommand(obj);
    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
    {
        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj5, obj, null);
    }
}
private void Update_ViewModel_AtStart(bool obj, int phase)
{
    Update_M_IsStopEnabled_994555849(phase);
    
}
private void Update_ViewModel_IsScrolling(bool obj, int phase)
{
    Update_M_IsStopEnabled_994555849(phase);
    
    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
    {
        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj8, (global::Microsoft.UI.Xaml.Visibility)this.LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
    }
}
private void Update_M_IsStopEnabled_994555849(int phase)
{
    if((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
    {
        PendingFunctionBindings["M_IsStopEnabled_994555849"] = Invoke_M_IsStopEnabled_994555849;
    }
}
private void Update_ViewModel_ScrollToNextParagraphCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
{
    if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
    {
        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj6, obj, null);
    }
}
private void Update_ViewModel_IsNotScrolling(bool obj, int phase)
{
    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
    {
        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj7, (global::Microsoft.UI.Xaml.Visibility)this.LookupConverter("BoolToVisibleConverter").Convert(obj, typeof(global::Microsoft.UI.Xaml.Visibility), null, null));
    }
}
private void Update_ViewModel_ScriptSelectionViewModel(global::Obvoto.Prompter.ViewModels.Content.Script.ScriptSelectionViewModel obj, int phase)
{
    this.bindingsTracking.UpdateChildListeners_ViewModel_ScriptSelectionViewModel(obj);
    if (obj != null)
    {
        if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
        {
            Update_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries(obj.AvailableScriptEntries, phase);
            Update_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry(obj.SelectedScriptEntry, phase);
        }
        if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
        {
            Update_ViewModel_ScriptSelectionViewModel_EditSelectedScriptCommand(obj.EditSelectedScriptCommand, phase);
        }
    }
}
private void Update_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Prompter.ViewModels.ScriptLibrary.ScriptEntryViewModel> obj, int phase)
{
    this.bindingsTracking.UpdateChildListeners_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries(obj);
    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
    {
        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj9, obj, null);
    }
}
private void Update_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry(global::Obvoto.Prompter.ViewModels.ScriptLibrary.ScriptEntryViewModel obj, int phase)
{
    this.bindingsTracking.UpdateChildListeners_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry(obj);
    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
    {
        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj9, obj, null);
    }
}
private void Update_ViewModel_ScriptSelectionViewModel_EditSelectedScriptCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
{
    if ((phase & ((1 << 0) | NOT_PHASED )) != 0)
    {
        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj10, obj, null);
    }
}

private void UpdateTwoWay_9_SelectedItem()
{
    if (initialized && dataRoot != default(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView) && dataRoot.ViewModel != null && dataRoot.ViewModel.ScriptSelectionViewModel != null)
    {
        dataRoot.ViewModel.ScriptSelectionViewModel.SelectedScriptEntry = (global::Obvoto.Prompter.ViewModels.ScriptLibrary.ScriptEntryViewModel)this.obj9.SelectedItem;
    }
}

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
private static class XamlBindingSetters
{
    public static void Set_Microsoft_UI_Xaml_Controls_Primitives_ButtonBase_Command(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase obj, global::System.Windows.Input.ICommand value, string targetNullValue)
    {
        if (value == null && targetNullValue != null)
        {
            value = (global::System.Windows.Input.ICommand) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Windows.Input.ICommand), targetNullValue);
        }
        obj.Command = value;
    }
    public static void Set_Microsoft_UI_Xaml_UIElement_Visibility(global::Microsoft.UI.Xaml.UIElement obj, global::Microsoft.UI.Xaml.Visibility value)
    {
        obj.Visibility = value;
    }
    public static void Set_Microsoft_UI_Xaml_Controls_Control_IsEnabled(global::Microsoft.UI.Xaml.Controls.Control obj, bool value)
    {
        obj.IsEnabled = value;
    }
    public static void Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(global::Microsoft.UI.Xaml.Controls.ItemsControl obj, object value, string targetNullValue)
    {
        if (value == null && targetNullValue != null)
        {
            value = (object) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(object), targetNullValue);
        }
        obj.ItemsSource = value;
    }
    public static void Set_Microsoft_UI_Xaml_Controls_Primitives_Selector_SelectedItem(global::Microsoft.UI.Xaml.Controls.Primitives.Selector obj, object value, string targetNullValue)
    {
        if (value == null && targetNullValue != null)
        {
            value = (object) global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(object), targetNullValue);
        }
        obj.SelectedItem = value;
    }
}
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
private class ScriptModeView_obj1_BindingsTracking
{
    global::System.WeakReference<ScriptModeView_obj1_Bindings> weakRefToBindingObj; 

    public ScriptModeView_obj1_BindingsTracking(ScriptModeView_obj1_Bindings obj)
    {
        weakRefToBindingObj = new global::System.WeakReference<ScriptModeView_obj1_Bindings>(obj);
    }
    
    public ScriptModeView_obj1_Bindings TryGetBindingObject()
    {
        ScriptModeView_obj1_Bindings bindingObj = null;
        if (weakRefToBindingObj != null)
        {
            weakRefToBindingObj.TryGetTarget(out bindingObj);
            if (bindingObj == null)
            {
                weakRefToBindingObj = null;
                ReleaseAllListeners();
            }
        }
        return bindingObj;
    }
    
    public void ReleaseAllListeners()
    {
        UpdateChildListeners_(null);
        UpdateChildListeners_ViewModel(null);
        UpdateChildListeners_ViewModel_StopScrollingCommand(null);
        UpdateChildListeners_ViewModel_ScriptSelectionViewModel(null);
        UpdateChildListeners_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries(null);
        UpdateChildListeners_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry(null);
    }
    global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel cache_ViewModel = null;
    public void DependencyPropertyChanged_ViewModel(global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop)
    {
        ScriptModeView_obj1_Bindings bindings = TryGetBindingObject();
        if (bindings != null)
        {
            global::Obvoto.Prompter.Views.Content.Script.ScriptModeView obj = sender as global::Obvoto.Prompter.Views.Content.Script.ScriptModeView;
            if (obj != default(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView))
            {
                bindings.Update_ViewModel(obj.ViewModel, DATA_CHANGED);
            }
            bindings.CompleteUpdate(DATA_CHANGED);
        }
    }
    long tokenDPC_ViewModel= 0;
    public void UpdateChildListeners_(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView obj)
    {
        ScriptModeView_obj1_Bindings bindings = TryGetBindingObject();
        if (bindings != null)
        {
            if (bindings.dataRoot != default(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView))
            {
                ((global::Microsoft.UI.Xaml.DependencyObject)bindings.dataRoot).UnregisterPropertyChangedCallback(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView.ViewModelProperty, tokenDPC_ViewModel);
            }
            if (obj != default(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView))
            {
                bindings.dataRoot = obj;
                tokenDPC_ViewModel = ((global::Microsoft.UI.Xaml.DependencyObject)obj).RegisterPropertyChangedCallback(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView.ViewModelProperty, new global::Microsoft.UI.Xaml.DependencyPropertyChangedCallback(DependencyPropertyChanged_ViewModel));
            }
        }
    }
    
    public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
    {
        ScriptModeView_obj1_Bindings bindings = TryGetBindingObject();
        if (bindings != null)
        {
            string propName = e.PropertyName;
            global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel obj = sender as global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel;
            if (string.IsNullOrEmpty(propName))
            {
                if (obj != null)
                {
                    bindings.Update_ViewModel_StopScrollingCommand(obj.StopScrollingCommand, DATA_CHANGED);
                    bindings.Update_ViewModel_AtStart(obj.AtStart, DATA_CHANGED);
                    bindings.Update_ViewModel_IsScrolling(obj.IsScrolling, DATA_CHANGED);
                    bindings.Update_ViewModel_IsNotScrolling(obj.IsNotScrolling, DATA_CHANGED);
                    bindings.Update_ViewModel_ScriptSelectionViewModel(obj.ScriptSelectionViewModel, DATA_CHANGED);
                }
            }
            else
            {
                switch (propName)
                {
                    case "StopScrollingCommand":
                        if(obj != null) {
                            bindings.Update_ViewModel_StopScrollingCommand(obj.StopScrollingCommand, DATA_CHANGED);
                        }
                        break;
                    case "AtStart":
                        if(obj != null) {
                            bindings.Update_ViewModel_AtStart(obj.AtStart, DATA_CHANGED);
                        }
                        break;
                    case "IsScrolling":
                        if(obj != null) {
                            bindings.Update_ViewModel_IsScrolling(obj.IsScrolling, DATA_CHANGED);
                        }
                        break;
                    case "IsNotScrolling":
                        if(obj != null) {
                            bindings.Update_ViewModel_IsNotScrolling(obj.IsNotScrolling, DATA_CHANGED);
                        }
                        break;
                    case "ScriptSelectionViewModel":
                        if(obj != null) {
                            bindings.Update_ViewModel_ScriptSelectionViewModel(obj.ScriptSelectionViewModel, DATA_CHANGED);
                        }
                        break;
                }
            }
            bindings.CompleteUpdate(DATA_CHANGED);
        }
    }
    
    global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_StopScrollingCommand = null;
    public void PropertyChanged_ViewModel_StopScrollingCommand(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
    {
        ScriptModeView_obj1_Bindings bindings = TryGetBindingObject();
        if (bindings != null)
        {
            string propName = e.PropertyName;
            bindings.CompleteUpdate(DATA_CHANGED);
        }
    }
    public void UpdateChildListeners_ViewModel(global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel obj)
    {
        if (obj != cache_ViewModel)
        {
            if (cache_ViewModel != null)
            {
                ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                cache_ViewModel = null;
            }
            if (obj != null)
            {
                cache_ViewModel = obj;
                ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel).PropertyChanged += PropertyChanged_ViewModel;
            }
        }
    }
    public void UpdateChildListeners_ViewModel_StopScrollingCommand(global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand obj)
    {
        if (obj != cache_ViewModel_StopScrollingCommand)
        {
            if (cache_ViewModel_StopScrollingCommand != null)
            {
                ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_StopScrollingCommand).PropertyChanged -= PropertyChanged_ViewModel_StopScrollingCommand;
                cache_ViewModel_StopScrollingCommand = null;
            }
            if (obj != null)
            {
                cache_ViewModel_StopScrollingCommand = obj;
                ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_StopScrollingCommand).PropertyChanged += PropertyChanged_ViewModel_StopScrollingCommand;
            }
        }
    }
    
    global::Obvoto.Prompter.ViewModels.Content.Script.ScriptSelectionViewModel cache_ViewModel_ScriptSelectionViewModel = null;
    public void PropertyChanged_ViewModel_ScriptSelectionViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
    {
        ScriptModeView_obj1_Bindings bindings = TryGetBindingObject();
        if (bindings != null)
        {
            string propName = e.PropertyName;
            global::Obvoto.Prompter.ViewModels.Content.Script.ScriptSelectionViewModel obj = sender as global::Obvoto.Prompter.ViewModels.Content.Script.ScriptSelectionViewModel;
            if (string.IsNullOrEmpty(propName))
            {
                if (obj != null)
                {
                    bindings.Update_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries(obj.AvailableScriptEntries, DATA_CHANGED);
                    bindings.Update_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry(obj.SelectedScriptEntry, DATA_CHANGED);
                }
            }
            else
            {
                switch (propName)
                {
                    case "AvailableScriptEntries":
                        if(obj != null) {
                            bindings.Update_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries(obj.AvailableScriptEntries, DATA_CHANGED);
                        }
                        break;
                    case "SelectedScriptEntry":
                        if(obj != null) {
                            bindings.Update_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry(obj.SelectedScriptEntry, DATA_CHANGED);
                        }
                        break;
                }
            }
            bindings.CompleteUpdate(DATA_CHANGED);
        }
    }
    public void UpdateChildListeners_ViewModel_ScriptSelectionViewModel(global::Obvoto.Prompter.ViewModels.Content.Script.ScriptSelectionViewModel obj)
    {
        if (obj != cache_ViewModel_ScriptSelectionViewModel)
        {
            if (cache_ViewModel_ScriptSelectionViewModel != null)
            {
                ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_ScriptSelectionViewModel).PropertyChanged -= PropertyChanged_ViewModel_ScriptSelectionViewModel;
                cache_ViewModel_ScriptSelectionViewModel = null;
            }
            if (obj != null)
            {
                cache_ViewModel_ScriptSelectionViewModel = obj;
                ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_ScriptSelectionViewModel).PropertyChanged += PropertyChanged_ViewModel_ScriptSelectionViewModel;
            }
        }
    }
    
    global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Prompter.ViewModels.ScriptLibrary.ScriptEntryViewModel> cache_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries = null;
    public void PropertyChanged_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
    {
        ScriptModeView_obj1_Bindings bindings = TryGetBindingObject();
        if (bindings != null)
        {
            string propName = e.PropertyName;
            bindings.CompleteUpdate(DATA_CHANGED);
        }
    }
    public void CollectionChanged_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        ScriptModeView_obj1_Bindings bindings = TryGetBindingObject();
        if (bindings != null)
        {
            bindings.CompleteUpdate(DATA_CHANGED);
        }
    }
    public void UpdateChildListeners_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries(global::Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<global::Obvoto.Prompter.ViewModels.ScriptLibrary.ScriptEntryViewModel> obj)
    {
        if (obj != cache_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries)
        {
            if (cache_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries != null)
            {
                ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries).PropertyChanged -= PropertyChanged_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries;
                ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries).CollectionChanged -= CollectionChanged_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries;
                cache_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries = null;
            }
            if (obj != null)
            {
                cache_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries = obj;
                ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries).PropertyChanged += PropertyChanged_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries;
                ((global::System.Collections.Specialized.INotifyCollectionChanged)cache_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries).CollectionChanged += CollectionChanged_ViewModel_ScriptSelectionViewModel_AvailableScriptEntries;
            }
        }
    }
    
    global::Obvoto.Prompter.ViewModels.ScriptLibrary.ScriptEntryViewModel cache_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry = null;
    public void PropertyChanged_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
    {
        ScriptModeView_obj1_Bindings bindings = TryGetBindingObject();
        if (bindings != null)
        {
            string propName = e.PropertyName;
            bindings.CompleteUpdate(DATA_CHANGED);
        }
    }
    public void UpdateChildListeners_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry(global::Obvoto.Prompter.ViewModels.ScriptLibrary.ScriptEntryViewModel obj)
    {
        if (obj != cache_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry)
        {
            if (cache_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry != null)
            {
                ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry).PropertyChanged -= PropertyChanged_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry;
                cache_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry = null;
            }
            if (obj != null)
            {
                cache_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry = obj;
                ((global::System.ComponentModel.INotifyPropertyChanged)cache_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry).PropertyChanged += PropertyChanged_ViewModel_ScriptSelectionViewModel_SelectedScriptEntry;
            }
        }
    }

    public void RegisterTwoWayListener_9(global::Microsoft.UI.Xaml.Controls.ComboBox sourceObject)
    {
        ((global::Microsoft.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Microsoft.UI.Xaml.DependencyObject sender, global::Microsoft.UI.Xaml.DependencyProperty prop) => {
            ScriptModeView_obj1_Bindings bindings = TryGetBindingObject();
            if (bindings != null)
            {
                bindings.UpdateTwoWay_9_SelectedItem();
            }
        }
        );
    }
}
        }

private interface IScriptModeView_BindingsScopeConnector
{
    global::System.WeakReference Parent { get; set; }
    bool ContainsElement(int connectionId);
    void RegisterForElementConnection(int connectionId, global::Microsoft.UI.Xaml.Markup.IComponentConnector connector);
}
// IScriptModeView_Bindings
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
private interface IScriptModeView_Bindings
{
    void Initialize();
    void Update();
    void StopTracking();
    void DisconnectUnloadedObject(int connectionId);
}

        /// <summary>
        /// ScriptModeViewModel Property
        /// </summary>
        public global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel ViewModel
        {
            get
            {
                return (global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel)this.GetValue(ViewModelProperty);
            }
            set
            {
                this.SetValue(ViewModelProperty, value);
            }
        }
        
        /// <summary>
        /// Identifies the ViewModel dependency property.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(ViewModel),
            typeof(global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel),
            typeof(global::Obvoto.Prompter.Views.Content.Script.ScriptModeView),
            new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel)));
        
        /// <summary>
        /// ScriptModeView
        /// </summary>
        public ScriptModeView()
        {
            this.InitializeComponent();
        }

        private bool IsStopEnabled(bool atStart, bool isScrolling)
        {
            return !atStart | isScrolling;
        }
        
        /// <summary>
        /// InitializeComponent()
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            
            _contentLoaded = true;
            
            // Call LoadComponent on ms-appx:///Obvoto.Studio.Prompter/Views/Content/Script/ScriptModeView.xaml
            global::System.Uri resourceLocator = new global::System.Uri("ms-appx:///Obvoto.Studio.Prompter/Views/Content/Script/ScriptModeView.xaml");
            global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Nested);
        }
        
        /// <summary>
        /// Connect()
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 2:
                this.ScriptMode_PlayScriptButton = global::WinRT.CastExtensions.As<global::Microsoft.UI.Xaml.Controls.Grid>(target);
                break;
            default:
                break;
            }
            this._contentLoaded = true;
        }
        
        /// <summary>
        /// GetBindingConnector(int connectionId, object target)
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
        {
            global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
            switch(connectionId)
            {
            case 1:
                global::Microsoft.UI.Xaml.Controls.UserControl element1 = (global::Microsoft.UI.Xaml.Controls.UserControl)target;
                ScriptModeView_obj1_Bindings bindings = new ScriptModeView_obj1_Bindings();
                returnValue = bindings;
                bindings.SetDataRoot(this);
                bindings.SetConverterLookupRoot(this);
                this.Bindings = bindings;
                element1.Loading += (global::Microsoft.UI.Xaml.FrameworkElement src, object data) => { bindings.Loading(src, data); };
                break;
            default:
                break;
            }
            return returnValue;
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", "3.0.0.2604")]
        private IScriptModeView_Bindings Bindings;

#pragma warning restore 1591
    }
}
