#pragma warning disable 1591

namespace Obvoto.Studio.Obvoto_Studio_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
            global::System.String typeName = _typeNameTable[typeIndex];
            global::System.Type userType = _typeTable[typeIndex];

            switch (typeIndex)
            {
            	case 0:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Application"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_0_ApplicationBase;
					((XamlUserType)xamlType).AddMemberName("Services");
					((XamlUserType)xamlType).AddMemberName("OpenWindows");
					((XamlUserType)xamlType).AddMemberName("MainWindow");
					break;
	
				case 1:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 2:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_2_ServiceProvider;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 3:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 4:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_4_IReadOnlyList;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 5:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_5_IWindowBase;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 6:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
					((XamlUserType)xamlType).Activator = Activate_6_CommonDataTemplates;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_6_CommonDataTemplates;
					((XamlUserType)xamlType).DictionaryAdd = MapAdd_6_CommonDataTemplates;
					((XamlUserType)xamlType).SetIsLocalType();
					break;
	
				case 7:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 8:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
					((XamlUserType)xamlType).Activator = Activate_8_InfoScreenDataTemplates;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_8_InfoScreenDataTemplates;
					((XamlUserType)xamlType).DictionaryAdd = MapAdd_8_InfoScreenDataTemplates;
					((XamlUserType)xamlType).SetIsLocalType();
					break;
	
				case 9:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
					((XamlUserType)xamlType).Activator = Activate_9_SettingsView;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_9_SettingsView;
					((XamlUserType)xamlType).DictionaryAdd = MapAdd_9_SettingsView;
					break;
	
				case 10:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_10_WindowBase;
					((XamlUserType)xamlType).AddMemberName("ThemeManager");
					((XamlUserType)xamlType).AddMemberName("MinSize");
					((XamlUserType)xamlType).AddMemberName("MaxSize");
					((XamlUserType)xamlType).AddMemberName("Icon");
					((XamlUserType)xamlType).AddMemberName("IsCloseButtonEnabled");
					((XamlUserType)xamlType).AddMemberName("CanDoubleClickToMaximize");
					((XamlUserType)xamlType).AddMemberName("DpiScale");
					((XamlUserType)xamlType).AddMemberName("Hwnd");
					((XamlUserType)xamlType).AddMemberName("XamlRoot");
					((XamlUserType)xamlType).AddMemberName("PresenterKind");
					break;
	
				case 11:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 12:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_12_WindowThemeManager;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 13:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					((XamlUserType)xamlType).SetBoxedType(GetXamlTypeByName("Windows.Graphics.SizeInt32"));
					((XamlUserType)xamlType).BoxInstance = new BoxInstanceMethod(((XamlUserType)(XamlUserType)xamlType).BoxType<global::Windows.Graphics.SizeInt32>);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_13_Nullable;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 14:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_14_ValueType;					
					break;
	
				case 15:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_15_SizeInt32;					
					break;
	
				case 16:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 17:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 18:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 19:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_19_HWND;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 20:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 21:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_21_AppWindowPresenterKind;
					((XamlUserType)xamlType).AddEnumValue("Default", global::Microsoft.UI.Windowing.AppWindowPresenterKind.Default);
					((XamlUserType)xamlType).AddEnumValue("CompactOverlay", global::Microsoft.UI.Windowing.AppWindowPresenterKind.CompactOverlay);
					((XamlUserType)xamlType).AddEnumValue("FullScreen", global::Microsoft.UI.Windowing.AppWindowPresenterKind.FullScreen);
					((XamlUserType)xamlType).AddEnumValue("Overlapped", global::Microsoft.UI.Windowing.AppWindowPresenterKind.Overlapped);					
					break;
	
				case 22:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_22_Enum;					
					break;
	
				case 23:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Media.SystemBackdrop"));
					((XamlUserType)xamlType).Activator = Activate_23_MicaBackdrop;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_23_MicaBackdrop;
					((XamlUserType)xamlType).AddMemberName("Kind");
					break;
	
				case 24:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 25:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_25_MicaKind;
					((XamlUserType)xamlType).AddEnumValue("Base", global::Microsoft.UI.Composition.SystemBackdrops.MicaKind.Base);
					((XamlUserType)xamlType).AddEnumValue("BaseAlt", global::Microsoft.UI.Composition.SystemBackdrops.MicaKind.BaseAlt);					
					break;
	
				case 26:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
					((XamlUserType)xamlType).Activator = Activate_26_MainView;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_26_MainView;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("OpenSettingsCommand");
					((XamlUserType)xamlType).AddMemberName("CustomTitleBar");
					((XamlUserType)xamlType).AddMemberName("InteractiveTitleBarElements");
					((XamlUserType)xamlType).AddMemberName("LeftTitleBarPaddingElement");
					((XamlUserType)xamlType).AddMemberName("RightTitleBarPaddingElement");
					((XamlUserType)xamlType).AddMemberName("PreferredTitleBarHeightOption");
					break;
	
				case 27:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 28:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 29:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_29_IAsyncRelayCommand;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 30:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 31:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_31_IReadOnlyList;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 32:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 33:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_33_TitleBarHeightOption;
					((XamlUserType)xamlType).AddEnumValue("Standard", global::Microsoft.UI.Windowing.TitleBarHeightOption.Standard);
					((XamlUserType)xamlType).AddEnumValue("Tall", global::Microsoft.UI.Windowing.TitleBarHeightOption.Tall);
					((XamlUserType)xamlType).AddEnumValue("Collapsed", global::Microsoft.UI.Windowing.TitleBarHeightOption.Collapsed);					
					break;
	
				case 34:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.WindowBase"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_34_MainWindow;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 35:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Button"));
					((XamlUserType)xamlType).Activator = Activate_35_DropDownButton;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_35_DropDownButton;					
					break;
	
				case 36:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 37:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 38:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Markup.MarkupExtension"));
					((XamlUserType)xamlType).Activator = Activate_38_LocalizedString;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_38_LocalizedString;
					((XamlUserType)xamlType).SetIsMarkupExtension();
					((XamlUserType)xamlType).AddMemberName("Key");
					break;
	
				case 39:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 40:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_40_ActionPickerControl;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_40_ActionPickerControl;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("Actions");
					((XamlUserType)xamlType).AddMemberName("SelectedAction");
					((XamlUserType)xamlType).AddMemberName("IsWarningVisible");
					break;
	
				case 41:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_41_IEnumerable;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 42:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_42_DeviceAction;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 43:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentPresenter"));
					((XamlUserType)xamlType).Activator = Activate_43_ConstrainedBox;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_43_ConstrainedBox;
					((XamlUserType)xamlType).AddMemberName("AspectRatio");
					((XamlUserType)xamlType).AddMemberName("ScaleX");
					((XamlUserType)xamlType).AddMemberName("ScaleY");
					((XamlUserType)xamlType).AddMemberName("MultipleX");
					((XamlUserType)xamlType).AddMemberName("MultipleY");					
					break;
	
				case 44:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 45:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					((XamlUserType)xamlType).CreateFromStringMethod = (x) => global::CommunityToolkit.WinUI.Controls.AspectRatio.ConvertToAspectRatio(x);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_45_AspectRatio;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 46:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 47:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_47_Interaction;
					((XamlUserType)xamlType).AddMemberName("Behaviors");					
					break;
	
				case 48:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObjectCollection"));
					((XamlUserType)xamlType).CollectionAdd = VectorAdd_48_BehaviorCollection;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_48_BehaviorCollection;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 49:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 50:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 51:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_51_RecordingIndicatorDot;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_51_RecordingIndicatorDot;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("IsShown");
					((XamlUserType)xamlType).AddMemberName("HasMissingPermissions");
					break;
	
				case 52:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_52_CameraHudView;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_52_CameraHudView;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("BottomInset");
					((XamlUserType)xamlType).AddMemberName("ViewModel");
					break;
	
				case 53:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_53_CameraHudViewModel;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 54:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_54_ObservableObject;					
					break;
	
				case 55:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Markup.MarkupExtension"));
					((XamlUserType)xamlType).Activator = Activate_55_ThicknessResource;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_55_ThicknessResource;
					((XamlUserType)xamlType).SetIsMarkupExtension();
					((XamlUserType)xamlType).AddMemberName("Value");
					((XamlUserType)xamlType).AddMemberName("DefaultValue");
					((XamlUserType)xamlType).AddMemberName("Right");
					((XamlUserType)xamlType).AddMemberName("Top");
					((XamlUserType)xamlType).AddMemberName("Bottom");
					((XamlUserType)xamlType).AddMemberName("Left");
					break;
	
				case 56:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.FrameworkElement>"));
					((XamlUserType)xamlType).Activator = Activate_56_FlashEffectBehavior;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_56_FlashEffectBehavior;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("CornerRadius");
					((XamlUserType)xamlType).AddMemberName("Flash");
					((XamlUserType)xamlType).AddMemberName("FlashColor");
					((XamlUserType)xamlType).AddMemberName("FlashOpacity");
					((XamlUserType)xamlType).AddMemberName("FlashDuration");
					break;
	
				case 57:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_57_Behavior;
					((XamlUserType)xamlType).AddMemberName("AssociatedObject");					
					break;
	
				case 58:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_58_Behavior;					
					break;
	
				case 59:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_59_CornerRadius;
					((XamlUserType)xamlType).AddMemberName("TopLeft");
					((XamlUserType)xamlType).AddMemberName("TopRight");
					((XamlUserType)xamlType).AddMemberName("BottomRight");
					((XamlUserType)xamlType).AddMemberName("BottomLeft");					
					break;
	
				case 60:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_60_RelayCommand;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 61:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_61_Color;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 62:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 63:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_63_TimeSpan;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 64:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_64_AudioVideoPlayer;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_64_AudioVideoPlayer;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("VideoSource");
					((XamlUserType)xamlType).AddMemberName("AudioSource");
					((XamlUserType)xamlType).AddMemberName("VideoMediaPlayer");
					((XamlUserType)xamlType).AddMemberName("AudioMediaPlayer");
					((XamlUserType)xamlType).AddMemberName("VideoAspectRatio");
					((XamlUserType)xamlType).AddMemberName("IsCameraHudShown");
					((XamlUserType)xamlType).AddMemberName("CameraHudBottomInset");
					((XamlUserType)xamlType).AddMemberName("CameraHud");
					((XamlUserType)xamlType).AddMemberName("Volume");
					((XamlUserType)xamlType).AddMemberName("IsMuted");
					((XamlUserType)xamlType).AddMemberName("Status");
					((XamlUserType)xamlType).AddMemberName("LastFailure");
					((XamlUserType)xamlType).AddMemberName("IsRecording");
					((XamlUserType)xamlType).AddMemberName("ShowRecordingDot");
					((XamlUserType)xamlType).AddMemberName("UseSwapChainRendering");
					((XamlUserType)xamlType).AddMemberName("IsPreviewSuspended");
					((XamlUserType)xamlType).AddMemberName("PreviewController");
					break;
	
				case 65:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_65_IMediaPlaybackSource;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 66:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_66_MediaPlayer;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 67:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_67_MediaPlayerStatus;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddEnumValue("Stopped", global::Obvoto.Studio.ViewModels.MediaPlayerStatus.Stopped);
					((XamlUserType)xamlType).AddEnumValue("Failed", global::Obvoto.Studio.ViewModels.MediaPlayerStatus.Failed);
					((XamlUserType)xamlType).AddEnumValue("Opening", global::Obvoto.Studio.ViewModels.MediaPlayerStatus.Opening);
					((XamlUserType)xamlType).AddEnumValue("Playing", global::Obvoto.Studio.ViewModels.MediaPlayerStatus.Playing);					
					break;
	
				case 68:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_68_MediaPlayerFailedEventArgs;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 69:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_69_IPreviewController;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 70:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_70_DeviceInfoRow;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_70_DeviceInfoRow;
					((XamlUserType)xamlType).AddMemberName("Title");
					((XamlUserType)xamlType).AddMemberName("IsValueEditable");
					((XamlUserType)xamlType).AddMemberName("ValueMaxLength");
					((XamlUserType)xamlType).AddMemberName("TitleAutomationId");
					((XamlUserType)xamlType).AddMemberName("ValueAutomationId");
					((XamlUserType)xamlType).AddMemberName("Value");					
					break;
	
				case 71:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
					((XamlUserType)xamlType).Activator = Activate_71_InfoBar;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_71_InfoBar;
					((XamlUserType)xamlType).SetContentPropertyName("Microsoft.UI.Xaml.Controls.InfoBar.Content");
					((XamlUserType)xamlType).AddMemberName("Content");
					((XamlUserType)xamlType).AddMemberName("Title");
					((XamlUserType)xamlType).AddMemberName("IsClosable");
					((XamlUserType)xamlType).AddMemberName("IsOpen");
					((XamlUserType)xamlType).AddMemberName("Message");
					((XamlUserType)xamlType).AddMemberName("ActionButton");
					((XamlUserType)xamlType).AddMemberName("IconSource");
					((XamlUserType)xamlType).AddMemberName("Severity");
					((XamlUserType)xamlType).AddMemberName("CloseButtonCommand");
					((XamlUserType)xamlType).AddMemberName("CloseButtonCommandParameter");
					((XamlUserType)xamlType).AddMemberName("CloseButtonStyle");
					((XamlUserType)xamlType).AddMemberName("ContentTemplate");
					((XamlUserType)xamlType).AddMemberName("IsIconVisible");
					((XamlUserType)xamlType).AddMemberName("TemplateSettings");					
					break;
	
				case 72:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 73:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 74:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 75:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_75_InfoBarSeverity;
					((XamlUserType)xamlType).AddEnumValue("Informational", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational);
					((XamlUserType)xamlType).AddEnumValue("Success", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success);
					((XamlUserType)xamlType).AddEnumValue("Warning", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Warning);
					((XamlUserType)xamlType).AddEnumValue("Error", global::Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error);					
					break;
	
				case 76:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_76_ICommand;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 77:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 78:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 79:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_79_InfoBarTemplateSettings;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 80:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_80_ControlStyleFixer;
					((XamlUserType)xamlType).AddMemberName("IsInfoBarTextSelectionEnabled");
					((XamlUserType)xamlType).AddMemberName("FixAppBarToggleButton");
					((XamlUserType)xamlType).AddMemberName("FixContentDialogAccentColor");
					((XamlUserType)xamlType).AddMemberName("FixExpanderInitialExpanded");
					((XamlUserType)xamlType).AddMemberName("SegmentedItemIconSize");					
					break;
	
				case 81:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_81_CameraDeviceInfoFlyoutControl;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_81_CameraDeviceInfoFlyoutControl;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("ViewModel");
					((XamlUserType)xamlType).AddMemberName("CameraDeviceInfoSettingGroupVm");
					break;
	
				case 82:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.ViewModels.DeviceViewModel"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_82_VideoDeviceViewModel;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 83:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_83_DeviceViewModel;					
					break;
	
				case 84:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_84_CameraDeviceInfoSettingGroupViewModel;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 85:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
					((XamlUserType)xamlType).Activator = Activate_85_CameraHudItemTemplateSelector;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_85_CameraHudItemTemplateSelector;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("BadgeTemplate");
					((XamlUserType)xamlType).AddMemberName("ValueTemplate");
					break;
	
				case 86:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 87:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Panel"));
					((XamlUserType)xamlType).Activator = Activate_87_CameraHudBarPanel;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_87_CameraHudBarPanel;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("Spacing");
					break;
	
				case 88:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 89:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Panel"));
					((XamlUserType)xamlType).Activator = Activate_89_ContentDrivenWidthPanel;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_89_ContentDrivenWidthPanel;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 90:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_90_DynamicRangeBadge;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_90_DynamicRangeBadge;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("IsHDR");
					break;
	
				case 91:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_91_CameraRecordingFlyoutControl;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_91_CameraRecordingFlyoutControl;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("AudioSourceSelection");
					((XamlUserType)xamlType).AddMemberName("SelectedVideoDevice");
					((XamlUserType)xamlType).AddMemberName("AudioVideoController");
					break;
	
				case 92:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_92_AudioSourceSelectionViewModel;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 93:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Helper.MultiObservableObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_93_AudioVideoControllerViewModel;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 94:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					((XamlUserType)xamlType).Activator = Activate_94_MultiObservableObject;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_94_MultiObservableObject;					
					break;
	
				case 95:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_95_NullToCollapsedConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_95_NullToCollapsedConverter;					
					break;
	
				case 96:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_96_BoolToVisibleConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_96_BoolToVisibleConverter;					
					break;
	
				case 97:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_97_CameraMeteringIconConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_97_CameraMeteringIconConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 98:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.WinUI.Controls.Segmented"));
					((XamlUserType)xamlType).Activator = Activate_98_SegmentedEx;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_98_SegmentedEx;
					((XamlUserType)xamlType).AddMemberName("AutomationIdMemberPath");
					((XamlUserType)xamlType).AddMemberName("AutomationIdPrefix");
					((XamlUserType)xamlType).AddMemberName("AutomationNamePath");
					((XamlUserType)xamlType).AddMemberName("ItemEnabledMemberPath");
					((XamlUserType)xamlType).AddMemberName("TooltipPath");
					((XamlUserType)xamlType).AddMemberName("IsIconOnly");
					((XamlUserType)xamlType).AddMemberName("IconConverter");
					((XamlUserType)xamlType).AddMemberName("TooltipConverter");
					((XamlUserType)xamlType).AddMemberName("AutomationNameConverter");
					((XamlUserType)xamlType).AddMemberName("ForceSingleSelection");					
					break;
	
				case 99:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListViewBase"));
					((XamlUserType)xamlType).Activator = Activate_99_Segmented;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_99_Segmented;					
					break;
	
				case 100:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 101:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 102:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 103:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Expander"));
					((XamlUserType)xamlType).Activator = Activate_103_DeviceSettingsGroup;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_103_DeviceSettingsGroup;
					((XamlUserType)xamlType).AddMemberName("AutomationIdPrefix");
					((XamlUserType)xamlType).AddMemberName("HasRestoreDefaults");
					((XamlUserType)xamlType).AddMemberName("IsCollapsible");
					((XamlUserType)xamlType).AddMemberName("IsDividerVisible");
					((XamlUserType)xamlType).AddMemberName("RestoreDefaultsCommand");
					((XamlUserType)xamlType).AddMemberName("HasLock");
					((XamlUserType)xamlType).AddMemberName("HasRefocus");
					((XamlUserType)xamlType).AddMemberName("IsLockEnabled");
					((XamlUserType)xamlType).AddMemberName("IsLocked");
					((XamlUserType)xamlType).AddMemberName("RefocusCommand");
					((XamlUserType)xamlType).AddMemberName("RefocusLabel");
					((XamlUserType)xamlType).AddMemberName("RestoreDefaultsLabel");
					((XamlUserType)xamlType).AddMemberName("HasToggle");
					((XamlUserType)xamlType).AddMemberName("IsToggled");
					((XamlUserType)xamlType).AddMemberName("HideOnDisabled");
					((XamlUserType)xamlType).AddMemberName("LockLabel");					
					break;
	
				case 104:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
					((XamlUserType)xamlType).Activator = Activate_104_Expander;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_104_Expander;
					((XamlUserType)xamlType).AddMemberName("Header");
					((XamlUserType)xamlType).AddMemberName("IsExpanded");
					((XamlUserType)xamlType).AddMemberName("ExpandDirection");
					((XamlUserType)xamlType).AddMemberName("HeaderTemplate");
					((XamlUserType)xamlType).AddMemberName("HeaderTemplateSelector");
					((XamlUserType)xamlType).AddMemberName("TemplateSettings");					
					break;
	
				case 105:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_105_ExpandDirection;
					((XamlUserType)xamlType).AddEnumValue("Down", global::Microsoft.UI.Xaml.Controls.ExpandDirection.Down);
					((XamlUserType)xamlType).AddEnumValue("Up", global::Microsoft.UI.Xaml.Controls.ExpandDirection.Up);					
					break;
	
				case 106:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_106_ExpanderTemplateSettings;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 107:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_107_DeviceSetting;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_107_DeviceSetting;
					((XamlUserType)xamlType).SetContentPropertyName("Obvoto.Studio.Ui.DeviceSetting.SettingContent");
					((XamlUserType)xamlType).AddMemberName("SettingContent");
					((XamlUserType)xamlType).AddMemberName("Header");
					((XamlUserType)xamlType).AddMemberName("HeaderIcon");
					((XamlUserType)xamlType).AddMemberName("HeaderValue");
					((XamlUserType)xamlType).AddMemberName("HeaderValueStepCommand");
					((XamlUserType)xamlType).AddMemberName("HeaderValueSubmitCommand");
					((XamlUserType)xamlType).AddMemberName("IsSettingEnabled");
					((XamlUserType)xamlType).AddMemberName("AlternateContent");
					((XamlUserType)xamlType).AddMemberName("LayoutMode");
					((XamlUserType)xamlType).AddMemberName("HasToggle");
					((XamlUserType)xamlType).AddMemberName("IsToggled");
					((XamlUserType)xamlType).AddMemberName("ToggleAutomationId");
					((XamlUserType)xamlType).AddMemberName("TeachingTip");
					((XamlUserType)xamlType).AddMemberName("HasHeaderIcon");
					((XamlUserType)xamlType).AddMemberName("HeaderValueToolTip");
					((XamlUserType)xamlType).AddMemberName("IsHeaderValueEditable");
					((XamlUserType)xamlType).AddMemberName("ContentMargin");
					((XamlUserType)xamlType).AddMemberName("IsInlineLayout");					
					break;
	
				case 108:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_108_DeviceSettingLayoutMode;
					((XamlUserType)xamlType).AddEnumValue("Stacked", global::Obvoto.Studio.Ui.DeviceSettingLayoutMode.Stacked);
					((XamlUserType)xamlType).AddEnumValue("Inline", global::Obvoto.Studio.Ui.DeviceSettingLayoutMode.Inline);					
					break;
	
				case 109:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
					((XamlUserType)xamlType).Activator = Activate_109_TeachingTip;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_109_TeachingTip;
					((XamlUserType)xamlType).AddMemberName("Title");
					((XamlUserType)xamlType).AddMemberName("Subtitle");
					((XamlUserType)xamlType).AddMemberName("ActionButtonCommand");
					((XamlUserType)xamlType).AddMemberName("ActionButtonCommandParameter");
					((XamlUserType)xamlType).AddMemberName("ActionButtonContent");
					((XamlUserType)xamlType).AddMemberName("ActionButtonStyle");
					((XamlUserType)xamlType).AddMemberName("CloseButtonCommand");
					((XamlUserType)xamlType).AddMemberName("CloseButtonCommandParameter");
					((XamlUserType)xamlType).AddMemberName("CloseButtonContent");
					((XamlUserType)xamlType).AddMemberName("CloseButtonStyle");
					((XamlUserType)xamlType).AddMemberName("HeroContent");
					((XamlUserType)xamlType).AddMemberName("HeroContentPlacement");
					((XamlUserType)xamlType).AddMemberName("IconSource");
					((XamlUserType)xamlType).AddMemberName("IsLightDismissEnabled");
					((XamlUserType)xamlType).AddMemberName("IsOpen");
					((XamlUserType)xamlType).AddMemberName("PlacementMargin");
					((XamlUserType)xamlType).AddMemberName("PreferredPlacement");
					((XamlUserType)xamlType).AddMemberName("ShouldConstrainToRootBounds");
					((XamlUserType)xamlType).AddMemberName("TailVisibility");
					((XamlUserType)xamlType).AddMemberName("Target");
					((XamlUserType)xamlType).AddMemberName("TemplateSettings");					
					break;
	
				case 110:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_110_Thickness;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 111:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.Slider>"));
					((XamlUserType)xamlType).Activator = Activate_111_SliderDefaultValueBehavior;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_111_SliderDefaultValueBehavior;
					((XamlUserType)xamlType).AddMemberName("DefaultValue");					
					break;
	
				case 112:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_112_Behavior;
					((XamlUserType)xamlType).AddMemberName("AssociatedObject");					
					break;
	
				case 113:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 114:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ComboBox"));
					((XamlUserType)xamlType).Activator = Activate_114_ComboBoxEx;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_114_ComboBoxEx;
					((XamlUserType)xamlType).AddMemberName("ItemEnabledMemberPath");
					((XamlUserType)xamlType).AddMemberName("ItemAutomationIdGenerator");
					((XamlUserType)xamlType).AddMemberName("ItemMaxWidth");					
					break;
	
				case 115:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 116:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.MulticastDelegate"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_116_Func;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 117:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Delegate"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_117_MulticastDelegate;					
					break;
	
				case 118:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_118_Delegate;					
					break;
	
				case 119:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 120:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_120_TeachingTipHeroContentPlacementMode;
					((XamlUserType)xamlType).AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode.Auto);
					((XamlUserType)xamlType).AddEnumValue("Top", global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode.Top);
					((XamlUserType)xamlType).AddEnumValue("Bottom", global::Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode.Bottom);					
					break;
	
				case 121:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_121_TeachingTipPlacementMode;
					((XamlUserType)xamlType).AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Auto);
					((XamlUserType)xamlType).AddEnumValue("Top", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Top);
					((XamlUserType)xamlType).AddEnumValue("Bottom", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Bottom);
					((XamlUserType)xamlType).AddEnumValue("Left", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Left);
					((XamlUserType)xamlType).AddEnumValue("Right", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Right);
					((XamlUserType)xamlType).AddEnumValue("TopRight", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.TopRight);
					((XamlUserType)xamlType).AddEnumValue("TopLeft", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.TopLeft);
					((XamlUserType)xamlType).AddEnumValue("BottomRight", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.BottomRight);
					((XamlUserType)xamlType).AddEnumValue("BottomLeft", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.BottomLeft);
					((XamlUserType)xamlType).AddEnumValue("LeftTop", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.LeftTop);
					((XamlUserType)xamlType).AddEnumValue("LeftBottom", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.LeftBottom);
					((XamlUserType)xamlType).AddEnumValue("RightTop", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.RightTop);
					((XamlUserType)xamlType).AddEnumValue("RightBottom", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.RightBottom);
					((XamlUserType)xamlType).AddEnumValue("Center", global::Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Center);					
					break;
	
				case 122:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_122_TeachingTipTailVisibility;
					((XamlUserType)xamlType).AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility.Auto);
					((XamlUserType)xamlType).AddEnumValue("Visible", global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility.Visible);
					((XamlUserType)xamlType).AddEnumValue("Collapsed", global::Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility.Collapsed);					
					break;
	
				case 123:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_123_TeachingTipTemplateSettings;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 124:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListViewItem"));
					((XamlUserType)xamlType).Activator = Activate_124_SegmentedItem;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_124_SegmentedItem;
					((XamlUserType)xamlType).AddMemberName("Icon");					
					break;
	
				case 125:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 126:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 127:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_127_FramingFlyoutControl;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_127_FramingFlyoutControl;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("ViewModel");
					break;
	
				case 128:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Studio.ViewModels.Settings.SettingItemViewModel"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_128_FrameSettingGroupViewModel;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 129:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_129_SettingItemViewModel;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 130:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
					((XamlUserType)xamlType).Activator = Activate_130_NumberBox;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_130_NumberBox;
					((XamlUserType)xamlType).AddMemberName("LargeChange");
					((XamlUserType)xamlType).AddMemberName("NumberFormatter");
					((XamlUserType)xamlType).AddMemberName("SmallChange");
					((XamlUserType)xamlType).AddMemberName("SpinButtonPlacementMode");
					((XamlUserType)xamlType).AddMemberName("Maximum");
					((XamlUserType)xamlType).AddMemberName("Value");
					((XamlUserType)xamlType).AddMemberName("Minimum");
					((XamlUserType)xamlType).AddMemberName("AcceptsExpression");
					((XamlUserType)xamlType).AddMemberName("Description");
					((XamlUserType)xamlType).AddMemberName("Header");
					((XamlUserType)xamlType).AddMemberName("HeaderTemplate");
					((XamlUserType)xamlType).AddMemberName("IsWrapEnabled");
					((XamlUserType)xamlType).AddMemberName("PlaceholderText");
					((XamlUserType)xamlType).AddMemberName("PreventKeyboardDisplayOnProgrammaticFocus");
					((XamlUserType)xamlType).AddMemberName("SelectionFlyout");
					((XamlUserType)xamlType).AddMemberName("SelectionHighlightColor");
					((XamlUserType)xamlType).AddMemberName("Text");
					((XamlUserType)xamlType).AddMemberName("TextReadingOrder");
					((XamlUserType)xamlType).AddMemberName("ValidationMode");					
					break;
	
				case 131:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_131_INumberFormatter2;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 132:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_132_NumberBoxSpinButtonPlacementMode;
					((XamlUserType)xamlType).AddEnumValue("Hidden", global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Hidden);
					((XamlUserType)xamlType).AddEnumValue("Compact", global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Compact);
					((XamlUserType)xamlType).AddEnumValue("Inline", global::Microsoft.UI.Xaml.Controls.NumberBoxSpinButtonPlacementMode.Inline);					
					break;
	
				case 133:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 134:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 135:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 136:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_136_NumberBoxValidationMode;
					((XamlUserType)xamlType).AddEnumValue("InvalidInputOverwritten", global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode.InvalidInputOverwritten);
					((XamlUserType)xamlType).AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.NumberBoxValidationMode.Disabled);					
					break;
	
				case 137:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
					((XamlUserType)xamlType).Activator = Activate_137_CameraSettingsTemplates;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_137_CameraSettingsTemplates;
					((XamlUserType)xamlType).DictionaryAdd = MapAdd_137_CameraSettingsTemplates;
					((XamlUserType)xamlType).SetIsLocalType();
					break;
	
				case 138:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_138_TextBlockExtensions;
					((XamlUserType)xamlType).AddMemberName("HtmlLinkCommand");
					((XamlUserType)xamlType).AddMemberName("HtmlText");					
					break;
	
				case 139:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_139_CaptureDeviceInfoFlyoutControl;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_139_CaptureDeviceInfoFlyoutControl;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("ViewModel");
					((XamlUserType)xamlType).AddMemberName("OpenTonemappingHelpLinkCommand");
					break;
	
				case 140:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_140_IAsyncRelayCommand;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 141:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_141_CaptureSettingSectionTitleConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_141_CaptureSettingSectionTitleConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 142:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
					((XamlUserType)xamlType).Activator = Activate_142_PaneSettingTemplateSelector;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_142_PaneSettingTemplateSelector;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("AntiFlicker");
					((XamlUserType)xamlType).AddMemberName("AudioGain");
					((XamlUserType)xamlType).AddMemberName("CapturePicture");
					((XamlUserType)xamlType).AddMemberName("AudioInput");
					((XamlUserType)xamlType).AddMemberName("AudioSource");
					((XamlUserType)xamlType).AddMemberName("AutoExposure");
					((XamlUserType)xamlType).AddMemberName("AutoFocus");
					((XamlUserType)xamlType).AddMemberName("AutoWhiteBalance");
					((XamlUserType)xamlType).AddMemberName("Brightness");
					((XamlUserType)xamlType).AddMemberName("CameraFormat");
					((XamlUserType)xamlType).AddMemberName("ColorRange");
					((XamlUserType)xamlType).AddMemberName("Contrast");
					((XamlUserType)xamlType).AddMemberName("CustomEDID");
					((XamlUserType)xamlType).AddMemberName("DetailSettingGroup");
					((XamlUserType)xamlType).AddMemberName("DynamicRange");
					((XamlUserType)xamlType).AddMemberName("EDIDMode");
					((XamlUserType)xamlType).AddMemberName("ExposureCompensation");
					((XamlUserType)xamlType).AddMemberName("ExposureMetering");
					((XamlUserType)xamlType).AddMemberName("ExposureSettingGroup");
					((XamlUserType)xamlType).AddMemberName("FocusMetering");
					((XamlUserType)xamlType).AddMemberName("FocusPresets");
					((XamlUserType)xamlType).AddMemberName("FocusSettingGroup");
					((XamlUserType)xamlType).AddMemberName("FramePresets");
					((XamlUserType)xamlType).AddMemberName("FrameSettingGroup");
					((XamlUserType)xamlType).AddMemberName("ISO");
					((XamlUserType)xamlType).AddMemberName("ManualFocus");
					((XamlUserType)xamlType).AddMemberName("NoiseReduction");
					((XamlUserType)xamlType).AddMemberName("PanSetting");
					((XamlUserType)xamlType).AddMemberName("PictureSettingGroup");
					((XamlUserType)xamlType).AddMemberName("RecordingFormat");
					((XamlUserType)xamlType).AddMemberName("RecordingHdr");
					((XamlUserType)xamlType).AddMemberName("RecordingMaxFramerate");
					((XamlUserType)xamlType).AddMemberName("RecordingQuality");
					((XamlUserType)xamlType).AddMemberName("RecordingResolution");
					((XamlUserType)xamlType).AddMemberName("Saturation");
					((XamlUserType)xamlType).AddMemberName("Sharpness");
					((XamlUserType)xamlType).AddMemberName("ShutterSpeed");
					((XamlUserType)xamlType).AddMemberName("Temperature");
					((XamlUserType)xamlType).AddMemberName("TiltSetting");
					((XamlUserType)xamlType).AddMemberName("Tint");
					((XamlUserType)xamlType).AddMemberName("Vibrancy");
					((XamlUserType)xamlType).AddMemberName("WhiteBalanceSettingGroup");
					((XamlUserType)xamlType).AddMemberName("ZoomSetting");
					break;
	
				case 143:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.MediaPlayerElement>"));
					((XamlUserType)xamlType).Activator = Activate_143_MediaPlayerAutoLoopBehavior;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_143_MediaPlayerAutoLoopBehavior;					
					break;
	
				case 144:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_144_Behavior;
					((XamlUserType)xamlType).AddMemberName("AssociatedObject");					
					break;
	
				case 145:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 146:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListView"));
					((XamlUserType)xamlType).Activator = Activate_146_GroupedListView;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_146_GroupedListView;
					((XamlUserType)xamlType).AddMemberName("CloseParentFlyoutOnSelection");
					((XamlUserType)xamlType).AddMemberName("ItemSource");
					((XamlUserType)xamlType).AddMemberName("PreserveGroupOrder");
					((XamlUserType)xamlType).AddMemberName("GroupedItems");					
					break;
	
				case 147:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 148:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_148_INotifyCollectionChanged;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 149:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ReadOnlyObservableCollection`1<CommunityToolkit.Mvvm.Collections.ReadOnlyObservableGroup`2<String, Obvoto.BaseClasses.WinUI.DataTypes.IGroupableItem>>"));
					((XamlUserType)xamlType).CollectionAdd = VectorAdd_149_ReadOnlyObservableGroupedCollection;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_149_ReadOnlyObservableGroupedCollection;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 150:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ReadOnlyCollection`1<CommunityToolkit.Mvvm.Collections.ReadOnlyObservableGroup`2<String, Obvoto.BaseClasses.WinUI.DataTypes.IGroupableItem>>"));
					((XamlUserType)xamlType).CollectionAdd = VectorAdd_150_ReadOnlyObservableCollection;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_150_ReadOnlyObservableCollection;					
					break;
	
				case 151:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).CollectionAdd = VectorAdd_151_ReadOnlyCollection;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_151_ReadOnlyCollection;					
					break;
	
				case 152:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ReadOnlyObservableCollection`1<Obvoto.BaseClasses.WinUI.DataTypes.IGroupableItem>"));
					((XamlUserType)xamlType).CollectionAdd = VectorAdd_152_ReadOnlyObservableGroup;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_152_ReadOnlyObservableGroup;
					((XamlUserType)xamlType).AddMemberName("Key");					
					break;
	
				case 153:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.ReadOnlyCollection`1<Obvoto.BaseClasses.WinUI.DataTypes.IGroupableItem>"));
					((XamlUserType)xamlType).CollectionAdd = VectorAdd_153_ReadOnlyObservableCollection;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_153_ReadOnlyObservableCollection;					
					break;
	
				case 154:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).CollectionAdd = VectorAdd_154_ReadOnlyCollection;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_154_ReadOnlyCollection;
					((XamlUserType)xamlType).AddMemberName("Count");					
					break;
	
				case 155:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_155_IGroupableItem;
					((XamlUserType)xamlType).AddMemberName("GroupName");
					((XamlUserType)xamlType).AddMemberName("GroupHeader");					
					break;
	
				case 156:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
					((XamlUserType)xamlType).Activator = Activate_156_ProgressRing;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_156_ProgressRing;
					((XamlUserType)xamlType).AddMemberName("IsActive");
					((XamlUserType)xamlType).AddMemberName("IsIndeterminate");
					((XamlUserType)xamlType).AddMemberName("Maximum");
					((XamlUserType)xamlType).AddMemberName("Minimum");
					((XamlUserType)xamlType).AddMemberName("TemplateSettings");
					((XamlUserType)xamlType).AddMemberName("Value");					
					break;
	
				case 157:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_157_ProgressRingTemplateSettings;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 158:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.StyleSelector"));
					((XamlUserType)xamlType).Activator = Activate_158_ComboBoxItemDisabledStyleSelector;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_158_ComboBoxItemDisabledStyleSelector;
					((XamlUserType)xamlType).AddMemberName("ShouldDisablePredicate");
					((XamlUserType)xamlType).AddMemberName("DisabledStyle");					
					break;
	
				case 159:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 160:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.MulticastDelegate"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_160_Func;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 161:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_161_PercentageStringConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_161_PercentageStringConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 162:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_162_IntPercentageStringConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_162_IntPercentageStringConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 163:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_163_DoubleToStringConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_163_DoubleToStringConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 164:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_164_BoolToTransparencyConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_164_BoolToTransparencyConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 165:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_165_EDIDToNameConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_165_EDIDToNameConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 166:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_166_BoolToStyleConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_166_BoolToStyleConverter;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("FalseStyle");
					((XamlUserType)xamlType).AddMemberName("TrueStyle");					
					break;
	
				case 167:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
					((XamlUserType)xamlType).Activator = Activate_167_ContentDialogEx;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_167_ContentDialogEx;
					((XamlUserType)xamlType).AddMemberName("HeaderIcon");
					((XamlUserType)xamlType).AddMemberName("IsCloseButtonEnabled");
					((XamlUserType)xamlType).AddMemberName("HeaderCloseButtonVisibility");
					((XamlUserType)xamlType).AddMemberName("RequestedWidth");
					((XamlUserType)xamlType).AddMemberName("RequestedMinHeight");
					((XamlUserType)xamlType).AddMemberName("RequestedHeight");
					((XamlUserType)xamlType).AddMemberName("RequestedWindowHeight");
					((XamlUserType)xamlType).AddMemberName("InternalInvokeCloseButtonCommand");					
					break;
	
				case 168:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 169:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_169_IconType;
					((XamlUserType)xamlType).AddEnumValue("None", global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType.None);
					((XamlUserType)xamlType).AddEnumValue("Error", global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType.Error);
					((XamlUserType)xamlType).AddEnumValue("Warning", global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType.Warning);
					((XamlUserType)xamlType).AddEnumValue("Info", global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType.Info);
					((XamlUserType)xamlType).AddEnumValue("Success", global::Obvoto.BaseClasses.WinUI.Ui.Resources.IconType.Success);					
					break;
	
				case 170:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 171:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_171_ContentDialogExSize;
					((XamlUserType)xamlType).AddEnumValue("Auto", global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize.Auto);
					((XamlUserType)xamlType).AddEnumValue("S", global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize.S);
					((XamlUserType)xamlType).AddEnumValue("M", global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize.M);
					((XamlUserType)xamlType).AddEnumValue("L", global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize.L);
					((XamlUserType)xamlType).AddEnumValue("XL", global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize.XL);					
					break;
	
				case 172:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx"));
					((XamlUserType)xamlType).Activator = Activate_172_RecordingWindowCloseDialog;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_172_RecordingWindowCloseDialog;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("ParentWindow");					
					break;
	
				case 173:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx"));
					((XamlUserType)xamlType).Activator = Activate_173_ResetToFactoryDefaultsDialog;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_173_ResetToFactoryDefaultsDialog;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 174:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.StateTriggerBase"));
					((XamlUserType)xamlType).Activator = Activate_174_IsEqualStateTrigger;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_174_IsEqualStateTrigger;
					((XamlUserType)xamlType).AddMemberName("Value");
					((XamlUserType)xamlType).AddMemberName("To");					
					break;
	
				case 175:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 176:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_176_FrameRegionPad;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_176_FrameRegionPad;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("AspectRatio");
					((XamlUserType)xamlType).AddMemberName("ZoomValue");
					((XamlUserType)xamlType).AddMemberName("ZoomMinimum");
					((XamlUserType)xamlType).AddMemberName("ZoomMaximum");
					((XamlUserType)xamlType).AddMemberName("PanPercent");
					((XamlUserType)xamlType).AddMemberName("TiltPercent");
					((XamlUserType)xamlType).AddMemberName("PanExtent");
					((XamlUserType)xamlType).AddMemberName("TiltExtent");
					((XamlUserType)xamlType).AddMemberName("IsInteracting");
					((XamlUserType)xamlType).AddMemberName("IsPanTiltEnabled");
					break;
	
				case 177:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_177_ResourcesServices;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_177_ResourcesServices;
					((XamlUserType)xamlType).AddMemberName("Resources");
					((XamlUserType)xamlType).AddMemberName("MergedResourceSource");					
					break;
	
				case 178:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 179:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
					((XamlUserType)xamlType).Activator = Activate_179_InfoScreenTemplateSelector;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_179_InfoScreenTemplateSelector;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("GenericErrorScreen");
					((XamlUserType)xamlType).AddMemberName("InUseByOtherAppScreen");
					((XamlUserType)xamlType).AddMemberName("LoadingScreen");
					((XamlUserType)xamlType).AddMemberName("NoAudioVideoPermissionsScreen");
					((XamlUserType)xamlType).AddMemberName("NoInputSignalScreen");
					((XamlUserType)xamlType).AddMemberName("PreviewOnPrompterScreen");
					((XamlUserType)xamlType).AddMemberName("StreamingDisabledScreen");
					((XamlUserType)xamlType).AddMemberName("UpdatingFirmwareScreen");
					break;
	
				case 180:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
					((XamlUserType)xamlType).Activator = Activate_180_ItemsRepeater;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_180_ItemsRepeater;
					((XamlUserType)xamlType).SetContentPropertyName("Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate");
					((XamlUserType)xamlType).AddMemberName("ItemTemplate");
					((XamlUserType)xamlType).AddMemberName("ItemsSource");
					((XamlUserType)xamlType).AddMemberName("Layout");
					((XamlUserType)xamlType).AddMemberName("Background");
					((XamlUserType)xamlType).AddMemberName("HorizontalCacheLength");
					((XamlUserType)xamlType).AddMemberName("ItemTransitionProvider");
					((XamlUserType)xamlType).AddMemberName("ItemsSourceView");
					((XamlUserType)xamlType).AddMemberName("VerticalCacheLength");					
					break;
	
				case 181:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_181_Layout;
					((XamlUserType)xamlType).AddMemberName("IndexBasedLayoutOrientation");					
					break;
	
				case 182:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 183:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_183_ItemCollectionTransitionProvider;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 184:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_184_ItemsSourceView;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 185:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
					((XamlUserType)xamlType).Activator = Activate_185_StackLayout;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_185_StackLayout;
					((XamlUserType)xamlType).AddMemberName("Orientation");
					((XamlUserType)xamlType).AddMemberName("Spacing");					
					break;
	
				case 186:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout"));
					((XamlUserType)xamlType).Activator = Activate_186_VirtualizingLayout;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_186_VirtualizingLayout;					
					break;
	
				case 187:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 188:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_188_IndexBasedLayoutOrientation;
					((XamlUserType)xamlType).AddEnumValue("None", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.None);
					((XamlUserType)xamlType).AddEnumValue("TopToBottom", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.TopToBottom);
					((XamlUserType)xamlType).AddEnumValue("LeftToRight", global::Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.LeftToRight);					
					break;
	
				case 189:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_189_PermissionEntry;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_189_PermissionEntry;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("PermissionViewModel");
					((XamlUserType)xamlType).AddMemberName("PermissionTitle");
					((XamlUserType)xamlType).AddMemberName("PermissionDescr");
					break;
	
				case 190:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_190_PermissionEntryViewModel;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 191:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
					((XamlUserType)xamlType).Activator = Activate_191_InfoBadge;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_191_InfoBadge;
					((XamlUserType)xamlType).AddMemberName("IconSource");
					((XamlUserType)xamlType).AddMemberName("TemplateSettings");
					((XamlUserType)xamlType).AddMemberName("Value");					
					break;
	
				case 192:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_192_InfoBadgeTemplateSettings;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 193:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_193_Effects;
					((XamlUserType)xamlType).AddMemberName("Shadow");					
					break;
	
				case 194:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_194_AttachedShadowBase;
					((XamlUserType)xamlType).AddMemberName("BlurRadius");
					((XamlUserType)xamlType).AddMemberName("Opacity");
					((XamlUserType)xamlType).AddMemberName("Offset");
					((XamlUserType)xamlType).AddMemberName("Color");					
					break;
	
				case 195:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.WinUI.AttachedShadowBase"));
					((XamlUserType)xamlType).Activator = Activate_195_AttachedCardShadow;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_195_AttachedCardShadow;
					((XamlUserType)xamlType).AddMemberName("CornerRadius");
					((XamlUserType)xamlType).AddMemberName("InnerContentClipMode");					
					break;
	
				case 196:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_196_InnerContentClipMode;
					((XamlUserType)xamlType).AddEnumValue("None", global::CommunityToolkit.WinUI.Media.InnerContentClipMode.None);
					((XamlUserType)xamlType).AddEnumValue("CompositionMaskBrush", global::CommunityToolkit.WinUI.Media.InnerContentClipMode.CompositionMaskBrush);
					((XamlUserType)xamlType).AddEnumValue("CompositionGeometricClip", global::CommunityToolkit.WinUI.Media.InnerContentClipMode.CompositionGeometricClip);					
					break;
	
				case 197:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Button"));
					((XamlUserType)xamlType).Activator = Activate_197_LibraryButton;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_197_LibraryButton;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("Recording");
					((XamlUserType)xamlType).AddMemberName("BackgroundImage");
					((XamlUserType)xamlType).AddMemberName("HasBackgroundImage");
					break;
	
				case 198:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_198_RecordingItemViewModel;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 199:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 200:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.IconElement"));
					((XamlUserType)xamlType).Activator = Activate_200_AnimatedIcon;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_200_AnimatedIcon;
					((XamlUserType)xamlType).SetContentPropertyName("Microsoft.UI.Xaml.Controls.AnimatedIcon.Source");
					((XamlUserType)xamlType).AddMemberName("Source");
					((XamlUserType)xamlType).AddMemberName("FallbackIconSource");
					((XamlUserType)xamlType).AddMemberName("MirroredWhenRightToLeft");
					((XamlUserType)xamlType).AddMemberName("State");					
					break;
	
				case 201:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_201_IAnimatedVisualSource2;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 202:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_202_MultiviewNoSignalOverlay;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_202_MultiviewNoSignalOverlay;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 203:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_203_MultiviewSlotOverlay;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_203_MultiviewSlotOverlay;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 204:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.ToggleButton"));
					((XamlUserType)xamlType).Activator = Activate_204_RecordButton;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_204_RecordButton;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("RecordDuration");
					((XamlUserType)xamlType).AddMemberName("RecordSizeBytes");
					break;
	
				case 205:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 206:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 207:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_207_RecordingFlyoutControl;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_207_RecordingFlyoutControl;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("SelectedAudioInput");
					((XamlUserType)xamlType).AddMemberName("AudioSourceSelection");
					((XamlUserType)xamlType).AddMemberName("SelectedVideoDevice");
					((XamlUserType)xamlType).AddMemberName("AudioVideoController");
					break;
	
				case 208:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_208_EGAVDS_AUDIO_INPUT;
					((XamlUserType)xamlType).AddEnumValue("EGAVDS_AUDIO_INPUT_INVALID", global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_INVALID);
					((XamlUserType)xamlType).AddEnumValue("EGAVDS_AUDIO_INPUT_HDMI", global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_HDMI);
					((XamlUserType)xamlType).AddEnumValue("EGAVDS_AUDIO_INPUT_ANALOG", global::Obvoto.EGAVDeviceSupport.EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_ANALOG);					
					break;
	
				case 209:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_209_ShortcutActionField;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_209_ShortcutActionField;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("Actions");
					((XamlUserType)xamlType).AddMemberName("SelectedAction");
					((XamlUserType)xamlType).AddMemberName("IsTargetAvailable");
					((XamlUserType)xamlType).AddMemberName("UnavailableActionName");
					((XamlUserType)xamlType).AddMemberName("IsWarningVisible");
					break;
	
				case 210:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_210_ShortcutDeviceField;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_210_ShortcutDeviceField;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("Devices");
					((XamlUserType)xamlType).AddMemberName("SelectedDevice");
					((XamlUserType)xamlType).AddMemberName("IsTargetAvailable");
					((XamlUserType)xamlType).AddMemberName("UnavailableDeviceName");
					((XamlUserType)xamlType).AddMemberName("UnavailableDeviceImageUri");
					((XamlUserType)xamlType).AddMemberName("IsWarningVisible");
					break;
	
				case 211:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_211_IEnumerable;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 212:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_212_IDeviceControlSurface;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 213:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_213_Uri;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 214:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_214_ShortcutRecorderControl;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_214_ShortcutRecorderControl;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("IsCapturing");
					((XamlUserType)xamlType).AddMemberName("IsErrorVisible");
					((XamlUserType)xamlType).AddMemberName("IsWarningVisible");
					((XamlUserType)xamlType).AddMemberName("Shortcut");
					((XamlUserType)xamlType).AddMemberName("ShortcutText");
					break;
	
				case 215:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_215_ShortcutBinding;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 216:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_216_ShortcutKeyField;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_216_ShortcutKeyField;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("Shortcut");
					((XamlUserType)xamlType).AddMemberName("ShortcutText");
					((XamlUserType)xamlType).AddMemberName("IsCapturing");
					((XamlUserType)xamlType).AddMemberName("IsTargetAvailable");
					((XamlUserType)xamlType).AddMemberName("IsWarningVisible");
					((XamlUserType)xamlType).AddMemberName("ErrorText");
					break;
	
				case 217:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
					((XamlUserType)xamlType).Activator = Activate_217_FlashbackSettingsView;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_217_FlashbackSettingsView;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 218:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
					((XamlUserType)xamlType).Activator = Activate_218_DataTemplates;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_218_DataTemplates;
					((XamlUserType)xamlType).DictionaryAdd = MapAdd_218_DataTemplates;
					break;
	
				case 219:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Navigation.NavigationTemplateSelector"));
					((XamlUserType)xamlType).Activator = Activate_219_StudioNavigationTemplateSelector;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_219_StudioNavigationTemplateSelector;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("CameraDeviceItemTemplate");
					((XamlUserType)xamlType).AddMemberName("CaptureDeviceItemTemplate");
					((XamlUserType)xamlType).AddMemberName("ConnectDeviceItemTemplate");
					((XamlUserType)xamlType).AddMemberName("MarketplaceLaunchItemTemplate");
					((XamlUserType)xamlType).AddMemberName("MarketplaceLoginItemTemplate");
					((XamlUserType)xamlType).AddMemberName("MockedCameraDeviceItemTemplate");
					((XamlUserType)xamlType).AddMemberName("MockedCaptureDeviceItemTemplate");
					((XamlUserType)xamlType).AddMemberName("MockedPrompterDeviceItemTemplate");
					((XamlUserType)xamlType).AddMemberName("PrompterDeviceItemTemplate");
					((XamlUserType)xamlType).AddMemberName("PrompterDeviceItemWithActionsTemplate");
					((XamlUserType)xamlType).AddMemberName("PrompterEditorItemTemplate");
					((XamlUserType)xamlType).AddMemberName("ShortcutsItemTemplate");
					break;
	
				case 220:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
					((XamlUserType)xamlType).Activator = Activate_220_NavigationTemplateSelector;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_220_NavigationTemplateSelector;
					((XamlUserType)xamlType).AddMemberName("HeaderTemplate");
					((XamlUserType)xamlType).AddMemberName("ItemTemplate");
					((XamlUserType)xamlType).AddMemberName("SeparatorTemplate");					
					break;
	
				case 221:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase"));
					((XamlUserType)xamlType).Activator = Activate_221_NavigationViewItem;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_221_NavigationViewItem;
					((XamlUserType)xamlType).AddMemberName("MenuItemsSource");
					((XamlUserType)xamlType).AddMemberName("Icon");
					((XamlUserType)xamlType).AddMemberName("InfoBadge");
					((XamlUserType)xamlType).AddMemberName("SelectsOnInvoked");
					((XamlUserType)xamlType).AddMemberName("CompactPaneLength");
					((XamlUserType)xamlType).AddMemberName("HasUnrealizedChildren");
					((XamlUserType)xamlType).AddMemberName("IsChildSelected");
					((XamlUserType)xamlType).AddMemberName("IsExpanded");
					((XamlUserType)xamlType).AddMemberName("MenuItems");					
					break;
	
				case 222:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_222_NavigationViewItemBase;
					((XamlUserType)xamlType).AddMemberName("IsSelected");					
					break;
	
				case 223:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).CollectionAdd = VectorAdd_223_IList;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_223_IList;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 224:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.MenuFlyoutItem"));
					((XamlUserType)xamlType).Activator = Activate_224_ExternalLinkMenuFlyoutItem;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_224_ExternalLinkMenuFlyoutItem;					
					break;
	
				case 225:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 226:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
					((XamlUserType)xamlType).Activator = Activate_226_PersonPicture;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_226_PersonPicture;
					((XamlUserType)xamlType).AddMemberName("Initials");
					((XamlUserType)xamlType).AddMemberName("ProfilePicture");
					((XamlUserType)xamlType).AddMemberName("BadgeGlyph");
					((XamlUserType)xamlType).AddMemberName("BadgeImageSource");
					((XamlUserType)xamlType).AddMemberName("BadgeNumber");
					((XamlUserType)xamlType).AddMemberName("BadgeText");
					((XamlUserType)xamlType).AddMemberName("Contact");
					((XamlUserType)xamlType).AddMemberName("DisplayName");
					((XamlUserType)xamlType).AddMemberName("IsGroup");
					((XamlUserType)xamlType).AddMemberName("PreferSmallImage");
					((XamlUserType)xamlType).AddMemberName("TemplateSettings");					
					break;
	
				case 227:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 228:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_228_Contact;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 229:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_229_PersonPictureTemplateSettings;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 230:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.NavigationView>"));
					((XamlUserType)xamlType).Activator = Activate_230_NavigationViewCompactBehavior;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_230_NavigationViewCompactBehavior;
					((XamlUserType)xamlType).AddMemberName("HidePaneFooterWhenCompact");
					((XamlUserType)xamlType).AddMemberName("EnableCompactModeTooltip");
					((XamlUserType)xamlType).AddMemberName("IsCompactMode");					
					break;
	
				case 231:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_231_Behavior;
					((XamlUserType)xamlType).AddMemberName("AssociatedObject");					
					break;
	
				case 232:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
					((XamlUserType)xamlType).Activator = Activate_232_NavigationView;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_232_NavigationView;
					((XamlUserType)xamlType).AddMemberName("FooterMenuItemsSource");
					((XamlUserType)xamlType).AddMemberName("IsBackButtonVisible");
					((XamlUserType)xamlType).AddMemberName("IsPaneOpen");
					((XamlUserType)xamlType).AddMemberName("IsPaneToggleButtonVisible");
					((XamlUserType)xamlType).AddMemberName("IsSettingsVisible");
					((XamlUserType)xamlType).AddMemberName("MenuItemTemplateSelector");
					((XamlUserType)xamlType).AddMemberName("MenuItemsSource");
					((XamlUserType)xamlType).AddMemberName("OpenPaneLength");
					((XamlUserType)xamlType).AddMemberName("PaneDisplayMode");
					((XamlUserType)xamlType).AddMemberName("SelectedItem");
					((XamlUserType)xamlType).AddMemberName("PaneFooter");
					((XamlUserType)xamlType).AddMemberName("AlwaysShowHeader");
					((XamlUserType)xamlType).AddMemberName("AutoSuggestBox");
					((XamlUserType)xamlType).AddMemberName("CompactModeThresholdWidth");
					((XamlUserType)xamlType).AddMemberName("CompactPaneLength");
					((XamlUserType)xamlType).AddMemberName("ContentOverlay");
					((XamlUserType)xamlType).AddMemberName("DisplayMode");
					((XamlUserType)xamlType).AddMemberName("ExpandedModeThresholdWidth");
					((XamlUserType)xamlType).AddMemberName("FooterMenuItems");
					((XamlUserType)xamlType).AddMemberName("Header");
					((XamlUserType)xamlType).AddMemberName("HeaderTemplate");
					((XamlUserType)xamlType).AddMemberName("IsBackEnabled");
					((XamlUserType)xamlType).AddMemberName("IsPaneVisible");
					((XamlUserType)xamlType).AddMemberName("IsTitleBarAutoPaddingEnabled");
					((XamlUserType)xamlType).AddMemberName("MenuItemContainerStyle");
					((XamlUserType)xamlType).AddMemberName("MenuItemContainerStyleSelector");
					((XamlUserType)xamlType).AddMemberName("MenuItemTemplate");
					((XamlUserType)xamlType).AddMemberName("MenuItems");
					((XamlUserType)xamlType).AddMemberName("OverflowLabelMode");
					((XamlUserType)xamlType).AddMemberName("PaneCustomContent");
					((XamlUserType)xamlType).AddMemberName("PaneHeader");
					((XamlUserType)xamlType).AddMemberName("PaneTitle");
					((XamlUserType)xamlType).AddMemberName("PaneToggleButtonStyle");
					((XamlUserType)xamlType).AddMemberName("SelectionFollowsFocus");
					((XamlUserType)xamlType).AddMemberName("SettingsItem");
					((XamlUserType)xamlType).AddMemberName("ShoulderNavigationEnabled");
					((XamlUserType)xamlType).AddMemberName("TemplateSettings");					
					break;
	
				case 233:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.MenuFlyout"));
					((XamlUserType)xamlType).Activator = Activate_233_MenuFlyoutEx;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_233_MenuFlyoutEx;
					((XamlUserType)xamlType).AddMemberName("ItemsSource");					
					break;
	
				case 234:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 235:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_235_IEnumerable;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 236:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_236_EditableTextBlock;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_236_EditableTextBlock;
					((XamlUserType)xamlType).AddMemberName("Text");
					((XamlUserType)xamlType).AddMemberName("TextBoxStyle");
					((XamlUserType)xamlType).AddMemberName("IsEditing");
					((XamlUserType)xamlType).AddMemberName("TextBlockStyle");
					((XamlUserType)xamlType).AddMemberName("TextAlignment");
					((XamlUserType)xamlType).AddMemberName("ContextMenuEditOptionName");					
					break;
	
				case 237:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 238:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_238_MainWindowTopBar;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_238_MainWindowTopBar;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("LeftContent");
					((XamlUserType)xamlType).AddMemberName("RightContent");
					((XamlUserType)xamlType).AddMemberName("LeftPaddingColumn");
					((XamlUserType)xamlType).AddMemberName("RightPaddingColumn");
					((XamlUserType)xamlType).AddMemberName("Title");
					break;
	
				case 239:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_239_NavigationViewBackButtonVisible;
					((XamlUserType)xamlType).AddEnumValue("Collapsed", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Collapsed);
					((XamlUserType)xamlType).AddEnumValue("Visible", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Visible);
					((XamlUserType)xamlType).AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible.Auto);					
					break;
	
				case 240:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_240_NavigationViewPaneDisplayMode;
					((XamlUserType)xamlType).AddEnumValue("Auto", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Auto);
					((XamlUserType)xamlType).AddEnumValue("Left", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Left);
					((XamlUserType)xamlType).AddEnumValue("Top", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.Top);
					((XamlUserType)xamlType).AddEnumValue("LeftCompact", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftCompact);
					((XamlUserType)xamlType).AddEnumValue("LeftMinimal", global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode.LeftMinimal);					
					break;
	
				case 241:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 242:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_242_NavigationViewDisplayMode;
					((XamlUserType)xamlType).AddEnumValue("Minimal", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Minimal);
					((XamlUserType)xamlType).AddEnumValue("Compact", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Compact);
					((XamlUserType)xamlType).AddEnumValue("Expanded", global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode.Expanded);					
					break;
	
				case 243:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_243_NavigationViewOverflowLabelMode;
					((XamlUserType)xamlType).AddEnumValue("MoreLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.MoreLabel);
					((XamlUserType)xamlType).AddEnumValue("NoLabel", global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode.NoLabel);					
					break;
	
				case 244:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_244_NavigationViewSelectionFollowsFocus;
					((XamlUserType)xamlType).AddEnumValue("Disabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Disabled);
					((XamlUserType)xamlType).AddEnumValue("Enabled", global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus.Enabled);					
					break;
	
				case 245:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_245_NavigationViewShoulderNavigationEnabled;
					((XamlUserType)xamlType).AddEnumValue("WhenSelectionFollowsFocus", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.WhenSelectionFollowsFocus);
					((XamlUserType)xamlType).AddEnumValue("Always", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Always);
					((XamlUserType)xamlType).AddEnumValue("Never", global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled.Never);					
					break;
	
				case 246:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_246_NavigationViewTemplateSettings;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 247:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.Xaml.Interactivity.Behavior`1<Microsoft.UI.Xaml.Controls.NavigationView>"));
					((XamlUserType)xamlType).Activator = Activate_247_NavigationViewSettingsItemBehavior;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_247_NavigationViewSettingsItemBehavior;
					((XamlUserType)xamlType).AddMemberName("AutomationId");
					((XamlUserType)xamlType).AddMemberName("IsBlueDotVisible");
					((XamlUserType)xamlType).AddMemberName("SelectsOnInvoked");					
					break;
	
				case 248:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_248_SidebarBannerControl;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_248_SidebarBannerControl;
					((XamlUserType)xamlType).AddMemberName("DestinationURL");
					((XamlUserType)xamlType).AddMemberName("DismissCommand");
					((XamlUserType)xamlType).AddMemberName("PromoThemedAsset");
					((XamlUserType)xamlType).AddMemberName("AccessibilityName");					
					break;
	
				case 249:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_249_PromoThemedAsset;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 250:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_250_ReleaseChannelBadge;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_250_ReleaseChannelBadge;
					((XamlUserType)xamlType).AddMemberName("BadgeStyle");
					((XamlUserType)xamlType).AddMemberName("ReleaseChannel");
					((XamlUserType)xamlType).AddMemberName("LaunchFeedbackUrlCommand");					
					break;
	
				case 251:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_251_ReleaseBadgeStyle;
					((XamlUserType)xamlType).AddEnumValue("DropDownButton", global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseBadgeStyle.DropDownButton);
					((XamlUserType)xamlType).AddEnumValue("NavigationEntry", global::Obvoto.BaseClasses.WinUI.Ui.Controls.ReleaseBadgeStyle.NavigationEntry);					
					break;
	
				case 252:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_252_ReleaseChannel;
					((XamlUserType)xamlType).AddEnumValue("Stable", global::Obvoto.BaseClasses.Core.Settings.ReleaseChannel.Stable);
					((XamlUserType)xamlType).AddEnumValue("Beta", global::Obvoto.BaseClasses.Core.Settings.ReleaseChannel.Beta);
					((XamlUserType)xamlType).AddEnumValue("Alpha", global::Obvoto.BaseClasses.Core.Settings.ReleaseChannel.Alpha);					
					break;
	
				case 253:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_253_NotificationBellButton;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_253_NotificationBellButton;
					((XamlUserType)xamlType).AddMemberName("ViewModel");					
					break;
	
				case 254:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_254_NotificationFeedViewModel;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 255:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_255_CaptureSettingCategoryTitleConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_255_CaptureSettingCategoryTitleConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 256:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
					((XamlUserType)xamlType).Activator = Activate_256_CaptureSettingCategoryTemplateSelector;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_256_CaptureSettingCategoryTemplateSelector;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("DefaultTemplate");
					((XamlUserType)xamlType).AddMemberName("DeviceTemplate");
					((XamlUserType)xamlType).AddMemberName("FormatTemplate");
					((XamlUserType)xamlType).AddMemberName("RecordingTemplate");					
					break;
	
				case 257:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
					((XamlUserType)xamlType).Activator = Activate_257_CaptureSettingFooterTemplateSelector;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_257_CaptureSettingFooterTemplateSelector;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("DeviceSettingsSaveFooter");
					((XamlUserType)xamlType).AddMemberName("EmptyFooter");					
					break;
	
				case 258:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_258_HorizontalLevelSlider;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_258_HorizontalLevelSlider;
					((XamlUserType)xamlType).AddMemberName("IsAnimated");
					((XamlUserType)xamlType).AddMemberName("SliderValue");
					((XamlUserType)xamlType).AddMemberName("ValueLeft");
					((XamlUserType)xamlType).AddMemberName("ValueRight");
					((XamlUserType)xamlType).AddMemberName("Spacing");
					((XamlUserType)xamlType).AddMemberName("IsSliderDragging");
					break;
	
				case 259:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_259_PreviewToPrompterButton;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_259_PreviewToPrompterButton;
					((XamlUserType)xamlType).AddMemberName("CameraId");
					((XamlUserType)xamlType).AddMemberName("IsSubtle");
					((XamlUserType)xamlType).AddMemberName("Mode");
					((XamlUserType)xamlType).AddMemberName("Service");
					((XamlUserType)xamlType).AddMemberName("PrompterId");
					((XamlUserType)xamlType).AddMemberName("IconGlyph");
					((XamlUserType)xamlType).AddMemberName("IconBrush");
					((XamlUserType)xamlType).AddMemberName("ToolTipText");					
					break;
	
				case 260:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_260_PreviewToPrompterPickerMode;
					((XamlUserType)xamlType).AddEnumValue("Prompters", global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterPickerMode.Prompters);
					((XamlUserType)xamlType).AddEnumValue("Cameras", global::Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterPickerMode.Cameras);					
					break;
	
				case 261:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_261_IPreviewToPrompterService;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
	
				case 262:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Markup.MarkupExtension"));
					((XamlUserType)xamlType).Activator = Activate_262_CustomThicknessResource;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_262_CustomThicknessResource;
					((XamlUserType)xamlType).SetIsMarkupExtension();
					((XamlUserType)xamlType).AddMemberName("Right");
					((XamlUserType)xamlType).AddMemberName("Top");
					((XamlUserType)xamlType).AddMemberName("Bottom");
					((XamlUserType)xamlType).AddMemberName("Left");					
					break;
	
				case 263:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_263_TruncatedTextBlock;
					((XamlUserType)xamlType).AddMemberName("IsEnabled");					
					break;
	
				case 264:
					xamlType = new XamlSystemBaseType(typeName, userType);					
					break;
	
				case 265:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Button"));
					((XamlUserType)xamlType).Activator = Activate_265_DeviceInfoButton;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_265_DeviceInfoButton;
					((XamlUserType)xamlType).AddMemberName("IsUpdateAvailable");
					((XamlUserType)xamlType).AddMemberName("FlyoutContent");					
					break;
	
				case 266:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
					((XamlUserType)xamlType).Activator = Activate_266_CaptureDevicePage;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_266_CaptureDevicePage;
					((XamlUserType)xamlType).SetIsLocalType();
					((XamlUserType)xamlType).AddMemberName("OpenSettingsCommand");					
					break;
	
				case 267:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_267_NoDeviceCategoryGlyphConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_267_NoDeviceCategoryGlyphConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 268:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_268_NoDeviceCategoryTitleConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_268_NoDeviceCategoryTitleConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 269:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_269_NoDeviceActionGlyphConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_269_NoDeviceActionGlyphConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 270:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_270_NoDeviceActionHintConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_270_NoDeviceActionHintConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 271:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
					((XamlUserType)xamlType).Activator = Activate_271_StarRatingGlyphsConverter;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_271_StarRatingGlyphsConverter;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 272:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
					((XamlUserType)xamlType).Activator = Activate_272_ItemCarousel;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_272_ItemCarousel;
					((XamlUserType)xamlType).AddMemberName("CarouselItemTemplate");
					((XamlUserType)xamlType).AddMemberName("ItemSpacing");
					((XamlUserType)xamlType).AddMemberName("ItemsSource");
					((XamlUserType)xamlType).AddMemberName("MaxVisibleCarouselItems");					
					break;
	
				case 273:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
					((XamlUserType)xamlType).Activator = Activate_273_NoDevicePage;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_273_NoDevicePage;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 274:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
					((XamlUserType)xamlType).Activator = Activate_274_ShortcutsPage;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_274_ShortcutsPage;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 275:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
					((XamlUserType)xamlType).Activator = Activate_275_RecordingSettingsView;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_275_RecordingSettingsView;
					((XamlUserType)xamlType).SetIsLocalType();					
					break;
	
				case 276:
					xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
					((XamlUserType)xamlType).Activator = Activate_276_TreeViewNode;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_276_TreeViewNode;
					((XamlUserType)xamlType).AddMemberName("Children");
					((XamlUserType)xamlType).AddMemberName("Content");
					((XamlUserType)xamlType).AddMemberName("Depth");
					((XamlUserType)xamlType).AddMemberName("HasChildren");
					((XamlUserType)xamlType).AddMemberName("HasUnrealizedChildren");
					((XamlUserType)xamlType).AddMemberName("IsExpanded");
					((XamlUserType)xamlType).AddMemberName("Parent");
					((XamlUserType)xamlType).SetIsBindable();					
					break;
	
				case 277:
					xamlType = new XamlUserType(this, typeName, userType, null);
					((XamlUserType)xamlType).CollectionAdd = VectorAdd_277_IList;
					((XamlUserType)xamlType).StaticInitializer = StaticInitializer_277_IList;
					((XamlUserType)xamlType).SetIsReturnTypeStub();
					break;
            }
            return xamlType;
        }
    }
}

#pragma warning restore 1591
