#pragma warning disable 1591

namespace Obvoto.Prompter.Obvoto_Studio_Prompter_XamlTypeInfo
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
                {
                    XamlUserType userType0;
                    userType0 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType0.Activator = Activate_0_CrosshairPositionPad;
                    userType0.AddMemberName("AspectRatio");
                    userType0.AddMemberName("PanPercent");
                    userType0.AddMemberName("TiltPercent");
                    userType0.AddMemberName("MarkerScalePercent");
                    userType0.AddMemberName("MarkerColor");
                    userType0.SetIsLocalType();
                    xamlType = userType0;
                    userType0.StaticInitializer = StaticInitializer_0_CrosshairPositionPad;
                }
                break;

            case 1:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 2:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 3:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 4:
                {
                    XamlUserType userType4;
                    userType4 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    userType4.AddMemberName("A");
                    userType4.AddMemberName("R");
                    userType4.AddMemberName("G");
                    userType4.AddMemberName("B");
                    xamlType = userType4;
                    userType4.StaticInitializer = StaticInitializer_4_Color;
                }
                break;

            case 5:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object")) { StaticInitializer = StaticInitializer_5_ValueType };
                }
                break;

            case 6:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 7:
                {
                    XamlUserType userType7;
                    userType7 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType7.Activator = Activate_7_PrompterFontPreviewConverter;
                    userType7.SetIsLocalType();
                    xamlType = userType7;
                    userType7.StaticInitializer = StaticInitializer_7_PrompterFontPreviewConverter;
                }
                break;

            case 8:
                {
                    XamlUserType userType8;
                    userType8 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
                    userType8.Activator = Activate_8_ComboBoxItemTemplateSelector;
                    userType8.AddMemberName("ItemTemplate");
                    userType8.AddMemberName("SelectedItemContentTemplate");
                    xamlType = userType8;
                    userType8.StaticInitializer = StaticInitializer_8_ComboBoxItemTemplateSelector;
                }
                break;

            case 9:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 10:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 11:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 12:
                {
                    XamlUserType userType12;
                    userType12 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Markup.MarkupExtension"));
                    userType12.Activator = Activate_12_IconGlyph;
                    userType12.AddMemberName("Name");
                    userType12.SetIsMarkupExtension();
                    xamlType = userType12;
                    userType12.StaticInitializer = StaticInitializer_12_IconGlyph;
                }
                break;

            case 13:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 14:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 15:
                {
                    XamlUserType userType15;
                    userType15 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Expander"));
                    userType15.Activator = Activate_15_DeviceSettingsGroup;
                    userType15.AddMemberName("HasRestoreDefaults");
                    userType15.AddMemberName("IsCollapsible");
                    userType15.AddMemberName("RestoreDefaultsCommand");
                    userType15.AddMemberName("IsDividerVisible");
                    userType15.AddMemberName("RestoreDefaultsLabel");
                    userType15.AddMemberName("AutomationIdPrefix");
                    userType15.AddMemberName("HasToggle");
                    userType15.AddMemberName("IsToggled");
                    userType15.AddMemberName("HideOnDisabled");
                    userType15.AddMemberName("HasLock");
                    userType15.AddMemberName("IsLocked");
                    userType15.AddMemberName("IsLockEnabled");
                    userType15.AddMemberName("LockLabel");
                    userType15.AddMemberName("HasRefocus");
                    userType15.AddMemberName("RefocusCommand");
                    userType15.AddMemberName("RefocusLabel");
                    xamlType = userType15;
                    userType15.StaticInitializer = StaticInitializer_15_DeviceSettingsGroup;
                }
                break;

            case 16:
                {
                    XamlUserType userType16;
                    userType16 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    userType16.Activator = Activate_16_Expander;
                    userType16.AddMemberName("Header");
                    userType16.AddMemberName("IsExpanded");
                    userType16.AddMemberName("ExpandDirection");
                    userType16.AddMemberName("HeaderTemplate");
                    userType16.AddMemberName("HeaderTemplateSelector");
                    userType16.AddMemberName("TemplateSettings");
                    xamlType = userType16;
                    userType16.StaticInitializer = StaticInitializer_16_Expander;
                }
                break;

            case 17:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 18:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 19:
                {
                    XamlUserType userType19;
                    userType19 = new XamlUserType(this, typeName, userType, null);
                    userType19.SetIsReturnTypeStub();
                    xamlType = userType19;
                    userType19.StaticInitializer = StaticInitializer_19_ICommand;
                }
                break;

            case 20:
                {
                    XamlUserType userType20;
                    userType20 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType20.AddEnumValue("Down", Microsoft.UI.Xaml.Controls.ExpandDirection.Down);
                    userType20.AddEnumValue("Up", Microsoft.UI.Xaml.Controls.ExpandDirection.Up);
                    xamlType = userType20;
                    userType20.StaticInitializer = StaticInitializer_20_ExpandDirection;
                }
                break;

            case 21:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType")) { StaticInitializer = StaticInitializer_21_Enum };
                }
                break;

            case 22:
                {
                    XamlUserType userType22;
                    userType22 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType22.SetIsReturnTypeStub();
                    xamlType = userType22;
                    userType22.StaticInitializer = StaticInitializer_22_ExpanderTemplateSettings;
                }
                break;

            case 23:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 24:
                {
                    XamlUserType userType24;
                    userType24 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Markup.MarkupExtension"));
                    userType24.Activator = Activate_24_LocalizedString;
                    userType24.AddMemberName("Key");
                    userType24.SetIsMarkupExtension();
                    xamlType = userType24;
                    userType24.StaticInitializer = StaticInitializer_24_LocalizedString;
                }
                break;

            case 25:
                {
                    XamlUserType userType25;
                    userType25 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType25.Activator = Activate_25_DeviceSetting;
                    userType25.SetContentPropertyName("Obvoto.Studio.Ui.DeviceSetting.SettingContent");
                    userType25.AddMemberName("SettingContent");
                    userType25.AddMemberName("Header");
                    userType25.AddMemberName("LayoutMode");
                    userType25.AddMemberName("ContentMargin");
                    userType25.AddMemberName("HeaderValue");
                    userType25.AddMemberName("HeaderIcon");
                    userType25.AddMemberName("HasToggle");
                    userType25.AddMemberName("IsToggled");
                    userType25.AddMemberName("HasHeaderIcon");
                    userType25.AddMemberName("HeaderValueToolTip");
                    userType25.AddMemberName("IsHeaderValueEditable");
                    userType25.AddMemberName("HeaderValueSubmitCommand");
                    userType25.AddMemberName("HeaderValueStepCommand");
                    userType25.AddMemberName("IsSettingEnabled");
                    userType25.AddMemberName("AlternateContent");
                    userType25.AddMemberName("TeachingTip");
                    userType25.AddMemberName("IsInlineLayout");
                    userType25.AddMemberName("ToggleAutomationId");
                    xamlType = userType25;
                    userType25.StaticInitializer = StaticInitializer_25_DeviceSetting;
                }
                break;

            case 26:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 27:
                {
                    XamlUserType userType27;
                    userType27 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType27.AddEnumValue("Stacked", Obvoto.Studio.Ui.DeviceSettingLayoutMode.Stacked);
                    userType27.AddEnumValue("Inline", Obvoto.Studio.Ui.DeviceSettingLayoutMode.Inline);
                    xamlType = userType27;
                    userType27.StaticInitializer = StaticInitializer_27_DeviceSettingLayoutMode;
                }
                break;

            case 28:
                {
                    XamlUserType userType28;
                    userType28 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    userType28.SetIsReturnTypeStub();
                    xamlType = userType28;
                    userType28.StaticInitializer = StaticInitializer_28_Thickness;
                }
                break;

            case 29:
                {
                    XamlUserType userType29;
                    userType29 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentControl"));
                    userType29.Activator = Activate_29_TeachingTip;
                    userType29.AddMemberName("Title");
                    userType29.AddMemberName("Subtitle");
                    userType29.AddMemberName("ActionButtonCommand");
                    userType29.AddMemberName("ActionButtonCommandParameter");
                    userType29.AddMemberName("ActionButtonContent");
                    userType29.AddMemberName("ActionButtonStyle");
                    userType29.AddMemberName("CloseButtonCommand");
                    userType29.AddMemberName("CloseButtonCommandParameter");
                    userType29.AddMemberName("CloseButtonContent");
                    userType29.AddMemberName("CloseButtonStyle");
                    userType29.AddMemberName("HeroContent");
                    userType29.AddMemberName("HeroContentPlacement");
                    userType29.AddMemberName("IconSource");
                    userType29.AddMemberName("IsLightDismissEnabled");
                    userType29.AddMemberName("IsOpen");
                    userType29.AddMemberName("PlacementMargin");
                    userType29.AddMemberName("PreferredPlacement");
                    userType29.AddMemberName("ShouldConstrainToRootBounds");
                    userType29.AddMemberName("TailVisibility");
                    userType29.AddMemberName("Target");
                    userType29.AddMemberName("TemplateSettings");
                    xamlType = userType29;
                    userType29.StaticInitializer = StaticInitializer_29_TeachingTip;
                }
                break;

            case 30:
                {
                    XamlUserType userType30;
                    userType30 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Media.Imaging.SvgImageSource"));
                    userType30.Activator = Activate_30_SvgImageSourceEx;
                    userType30.AddMemberName("ThemeSource");
                    userType30.AddMemberName("UriSourceDark");
                    userType30.AddMemberName("UriSourceLight");
                    userType30.AddMemberName("ActualTheme");
                    xamlType = userType30;
                    userType30.StaticInitializer = StaticInitializer_30_SvgImageSourceEx;
                }
                break;

            case 31:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 32:
                {
                    XamlUserType userType32;
                    userType32 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType32.SetIsReturnTypeStub();
                    xamlType = userType32;
                    userType32.StaticInitializer = StaticInitializer_32_Uri;
                }
                break;

            case 33:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 34:
                {
                    XamlUserType userType34;
                    userType34 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Button"));
                    userType34.Activator = Activate_34_DropDownButton;
                    xamlType = userType34;
                    userType34.StaticInitializer = StaticInitializer_34_DropDownButton;
                }
                break;

            case 35:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 36:
                {
                    XamlUserType userType36;
                    userType36 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    userType36.Activator = Activate_36_ColorPicker;
                    userType36.AddMemberName("IsAlphaEnabled");
                    userType36.AddMemberName("Color");
                    userType36.AddMemberName("ColorSpectrumComponents");
                    userType36.AddMemberName("ColorSpectrumShape");
                    userType36.AddMemberName("IsAlphaSliderVisible");
                    userType36.AddMemberName("IsAlphaTextInputVisible");
                    userType36.AddMemberName("IsColorChannelTextInputVisible");
                    userType36.AddMemberName("IsColorPreviewVisible");
                    userType36.AddMemberName("IsColorSliderVisible");
                    userType36.AddMemberName("IsColorSpectrumVisible");
                    userType36.AddMemberName("IsHexInputVisible");
                    userType36.AddMemberName("IsMoreButtonVisible");
                    userType36.AddMemberName("MaxHue");
                    userType36.AddMemberName("MaxSaturation");
                    userType36.AddMemberName("MaxValue");
                    userType36.AddMemberName("MinHue");
                    userType36.AddMemberName("MinSaturation");
                    userType36.AddMemberName("MinValue");
                    userType36.AddMemberName("Orientation");
                    userType36.AddMemberName("PreviousColor");
                    xamlType = userType36;
                    userType36.StaticInitializer = StaticInitializer_36_ColorPicker;
                }
                break;

            case 37:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 38:
                {
                    XamlUserType userType38;
                    userType38 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType38.AddEnumValue("HueValue", Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.HueValue);
                    userType38.AddEnumValue("ValueHue", Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.ValueHue);
                    userType38.AddEnumValue("HueSaturation", Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.HueSaturation);
                    userType38.AddEnumValue("SaturationHue", Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.SaturationHue);
                    userType38.AddEnumValue("SaturationValue", Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.SaturationValue);
                    userType38.AddEnumValue("ValueSaturation", Microsoft.UI.Xaml.Controls.ColorSpectrumComponents.ValueSaturation);
                    xamlType = userType38;
                    userType38.StaticInitializer = StaticInitializer_38_ColorSpectrumComponents;
                }
                break;

            case 39:
                {
                    XamlUserType userType39;
                    userType39 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType39.AddEnumValue("Box", Microsoft.UI.Xaml.Controls.ColorSpectrumShape.Box);
                    userType39.AddEnumValue("Ring", Microsoft.UI.Xaml.Controls.ColorSpectrumShape.Ring);
                    xamlType = userType39;
                    userType39.StaticInitializer = StaticInitializer_39_ColorSpectrumShape;
                }
                break;

            case 40:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 41:
                {
                    XamlUserType userType41;
                    userType41 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    userType41.SetBoxedType(GetXamlTypeByName("Windows.UI.Color"));
                    userType41.BoxInstance = userType41.BoxType<Windows.UI.Color>;
                    userType41.StaticInitializer = StaticInitializer_41_Nullable;
                    userType41.SetIsReturnTypeStub();
                    xamlType = userType41;
                }
                break;

            case 42:
                {
                    XamlUserType userType42;
                    userType42 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ComboBox"));
                    userType42.Activator = Activate_42_ComboBoxEx;
                    userType42.AddMemberName("ItemAutomationIdGenerator");
                    userType42.AddMemberName("ItemEnabledMemberPath");
                    userType42.AddMemberName("ItemMaxWidth");
                    xamlType = userType42;
                    userType42.StaticInitializer = StaticInitializer_42_ComboBoxEx;
                }
                break;

            case 43:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 44:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 45:
                {
                    XamlUserType userType45;
                    userType45 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.MulticastDelegate"));
                    userType45.SetIsReturnTypeStub();
                    xamlType = userType45;
                    userType45.StaticInitializer = StaticInitializer_45_Func;
                }
                break;

            case 46:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Delegate")) { StaticInitializer = StaticInitializer_46_MulticastDelegate };
                }
                break;

            case 47:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object")) { StaticInitializer = StaticInitializer_47_Delegate };
                }
                break;

            case 48:
                {
                    XamlUserType userType48;
                    userType48 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType48.Activator = Activate_48_ChatAppearanceControl;
                    userType48.AddMemberName("ViewModel");
                    userType48.SetIsLocalType();
                    xamlType = userType48;
                    userType48.StaticInitializer = StaticInitializer_48_ChatAppearanceControl;
                }
                break;

            case 49:
                {
                    XamlUserType userType49;
                    userType49 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType49.SetIsReturnTypeStub();
                    userType49.SetIsLocalType();
                    xamlType = userType49;
                    userType49.StaticInitializer = StaticInitializer_49_ChatAppearanceViewModel;
                }
                break;

            case 50:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object")) { StaticInitializer = StaticInitializer_50_ObservableObject };
                }
                break;

            case 51:
                {
                    XamlUserType userType51;
                    userType51 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType51.Activator = Activate_51_ChatLoginControl;
                    userType51.AddMemberName("ViewModel");
                    userType51.SetIsLocalType();
                    xamlType = userType51;
                    userType51.StaticInitializer = StaticInitializer_51_ChatLoginControl;
                }
                break;

            case 52:
                {
                    XamlUserType userType52;
                    userType52 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType52.SetIsReturnTypeStub();
                    userType52.SetIsLocalType();
                    xamlType = userType52;
                    userType52.StaticInitializer = StaticInitializer_52_ChatSettingsViewModel;
                }
                break;

            case 53:
                {
                    XamlUserType userType53;
                    userType53 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType53.Activator = Activate_53_ChatListControl;
                    userType53.AddMemberName("ViewModel");
                    userType53.AddMemberName("AddAccountMenuItems");
                    userType53.AddMemberName("RemoveChatCommand");
                    userType53.SetIsLocalType();
                    xamlType = userType53;
                    userType53.StaticInitializer = StaticInitializer_53_ChatListControl;
                }
                break;

            case 54:
                {
                    XamlUserType userType54;
                    userType54 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Obvoto.BaseClasses.WinUI.Helper.IMenuItemBase>"));
                    userType54.StaticInitializer = StaticInitializer_54_ObservableCollection;
                    userType54.CollectionAdd = VectorAdd_54_ObservableCollection;
                    userType54.SetIsReturnTypeStub();
                    xamlType = userType54;
                }
                break;

            case 55:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"))
                    {
                        Activator = Activate_55_Collection,
                        StaticInitializer = StaticInitializer_55_Collection,
                        CollectionAdd = VectorAdd_55_Collection
                    };
                }
                break;

            case 56:
                {
                    XamlUserType userType56;
                    userType56 = new XamlUserType(this, typeName, userType, null);
                    userType56.AddMemberName("IsEnabled");
                    userType56.AddMemberName("Tag");
                    xamlType = userType56;
                    userType56.StaticInitializer = StaticInitializer_56_IMenuItemBase;
                }
                break;

            case 57:
                {
                    XamlUserType userType57;
                    userType57 = new XamlUserType(this, typeName, userType, null);
                    userType57.SetIsReturnTypeStub();
                    xamlType = userType57;
                    userType57.StaticInitializer = StaticInitializer_57_IAsyncRelayCommand;
                }
                break;

            case 58:
                {
                    XamlUserType userType58;
                    userType58 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType58.Activator = Activate_58_ChatControl;
                    userType58.AddMemberName("ViewModel");
                    userType58.SetIsLocalType();
                    xamlType = userType58;
                    userType58.StaticInitializer = StaticInitializer_58_ChatControl;
                }
                break;

            case 59:
                {
                    XamlUserType userType59;
                    userType59 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    userType59.Activator = Activate_59_ItemsRepeater;
                    userType59.SetContentPropertyName("Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplate");
                    userType59.AddMemberName("ItemTemplate");
                    userType59.AddMemberName("ItemsSource");
                    userType59.AddMemberName("Layout");
                    userType59.AddMemberName("Background");
                    userType59.AddMemberName("HorizontalCacheLength");
                    userType59.AddMemberName("ItemTransitionProvider");
                    userType59.AddMemberName("ItemsSourceView");
                    userType59.AddMemberName("VerticalCacheLength");
                    xamlType = userType59;
                    userType59.StaticInitializer = StaticInitializer_59_ItemsRepeater;
                }
                break;

            case 60:
                {
                    XamlUserType userType60;
                    userType60 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType60.AddMemberName("IndexBasedLayoutOrientation");
                    xamlType = userType60;
                    userType60.StaticInitializer = StaticInitializer_60_Layout;
                }
                break;

            case 61:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 62:
                {
                    XamlUserType userType62;
                    userType62 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType62.SetIsReturnTypeStub();
                    xamlType = userType62;
                    userType62.StaticInitializer = StaticInitializer_62_ItemCollectionTransitionProvider;
                }
                break;

            case 63:
                {
                    XamlUserType userType63;
                    userType63 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType63.SetIsReturnTypeStub();
                    xamlType = userType63;
                    userType63.StaticInitializer = StaticInitializer_63_ItemsSourceView;
                }
                break;

            case 64:
                {
                    XamlUserType userType64;
                    userType64 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                    userType64.Activator = Activate_64_StackLayout;
                    userType64.AddMemberName("Orientation");
                    userType64.AddMemberName("Spacing");
                    xamlType = userType64;
                    userType64.StaticInitializer = StaticInitializer_64_StackLayout;
                }
                break;

            case 65:
                {
                    XamlUserType userType65;
                    userType65 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Layout"));
                    userType65.Activator = Activate_65_VirtualizingLayout;
                    xamlType = userType65;
                    userType65.StaticInitializer = StaticInitializer_65_VirtualizingLayout;
                }
                break;

            case 66:
                {
                    XamlUserType userType66;
                    userType66 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType66.AddEnumValue("None", Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.None);
                    userType66.AddEnumValue("TopToBottom", Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.TopToBottom);
                    userType66.AddEnumValue("LeftToRight", Microsoft.UI.Xaml.Controls.IndexBasedLayoutOrientation.LeftToRight);
                    xamlType = userType66;
                    userType66.StaticInitializer = StaticInitializer_66_IndexBasedLayoutOrientation;
                }
                break;

            case 67:
                {
                    XamlUserType userType67;
                    userType67 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType67.Activator = Activate_67_ChatStatusControl;
                    userType67.AddMemberName("ChatConnectionViewModel");
                    userType67.AddMemberName("RemoveChatCommand");
                    userType67.SetIsLocalType();
                    xamlType = userType67;
                    userType67.StaticInitializer = StaticInitializer_67_ChatStatusControl;
                }
                break;

            case 68:
                {
                    XamlUserType userType68;
                    userType68 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType68.SetIsReturnTypeStub();
                    userType68.SetIsLocalType();
                    xamlType = userType68;
                    userType68.StaticInitializer = StaticInitializer_68_ChatConnectionViewModel;
                }
                break;

            case 69:
                {
                    XamlUserType userType69;
                    userType69 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType69.Activator = Activate_69_YouTubeChatStatusControl;
                    userType69.AddMemberName("ChatConnectionViewModel");
                    userType69.AddMemberName("RemoveChatCommand");
                    userType69.SetIsLocalType();
                    xamlType = userType69;
                    userType69.StaticInitializer = StaticInitializer_69_YouTubeChatStatusControl;
                }
                break;

            case 70:
                {
                    XamlUserType userType70;
                    userType70 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.MenuFlyout"));
                    userType70.Activator = Activate_70_MenuFlyoutEx;
                    userType70.AddMemberName("ItemsSource");
                    xamlType = userType70;
                    userType70.StaticInitializer = StaticInitializer_70_MenuFlyoutEx;
                }
                break;

            case 71:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 72:
                {
                    XamlUserType userType72;
                    userType72 = new XamlUserType(this, typeName, userType, null);
                    userType72.SetIsReturnTypeStub();
                    xamlType = userType72;
                    userType72.StaticInitializer = StaticInitializer_72_IEnumerable;
                }
                break;

            case 73:
                {
                    XamlUserType userType73;
                    userType73 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    userType73.SetIsReturnTypeStub();
                    xamlType = userType73;
                    userType73.StaticInitializer = StaticInitializer_73_Byte;
                }
                break;

            case 74:
                {
                    XamlUserType userType74;
                    userType74 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType74.Activator = Activate_74_ChatBroadcastStatusControl;
                    userType74.AddMemberName("ChatBroadcastViewModel");
                    userType74.SetIsLocalType();
                    xamlType = userType74;
                    userType74.StaticInitializer = StaticInitializer_74_ChatBroadcastStatusControl;
                }
                break;

            case 75:
                {
                    XamlUserType userType75;
                    userType75 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType75.SetIsReturnTypeStub();
                    userType75.SetIsLocalType();
                    xamlType = userType75;
                    userType75.StaticInitializer = StaticInitializer_75_ChatBroadcastViewModel;
                }
                break;

            case 76:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 77:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 78:
                {
                    XamlUserType userType78;
                    userType78 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType78.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode.Auto);
                    userType78.AddEnumValue("Top", Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode.Top);
                    userType78.AddEnumValue("Bottom", Microsoft.UI.Xaml.Controls.TeachingTipHeroContentPlacementMode.Bottom);
                    xamlType = userType78;
                    userType78.StaticInitializer = StaticInitializer_78_TeachingTipHeroContentPlacementMode;
                }
                break;

            case 79:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 80:
                {
                    XamlUserType userType80;
                    userType80 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType80.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Auto);
                    userType80.AddEnumValue("Top", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Top);
                    userType80.AddEnumValue("Bottom", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Bottom);
                    userType80.AddEnumValue("Left", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Left);
                    userType80.AddEnumValue("Right", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Right);
                    userType80.AddEnumValue("TopRight", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.TopRight);
                    userType80.AddEnumValue("TopLeft", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.TopLeft);
                    userType80.AddEnumValue("BottomRight", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.BottomRight);
                    userType80.AddEnumValue("BottomLeft", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.BottomLeft);
                    userType80.AddEnumValue("LeftTop", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.LeftTop);
                    userType80.AddEnumValue("LeftBottom", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.LeftBottom);
                    userType80.AddEnumValue("RightTop", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.RightTop);
                    userType80.AddEnumValue("RightBottom", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.RightBottom);
                    userType80.AddEnumValue("Center", Microsoft.UI.Xaml.Controls.TeachingTipPlacementMode.Center);
                    xamlType = userType80;
                    userType80.StaticInitializer = StaticInitializer_80_TeachingTipPlacementMode;
                }
                break;

            case 81:
                {
                    XamlUserType userType81;
                    userType81 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType81.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility.Auto);
                    userType81.AddEnumValue("Visible", Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility.Visible);
                    userType81.AddEnumValue("Collapsed", Microsoft.UI.Xaml.Controls.TeachingTipTailVisibility.Collapsed);
                    xamlType = userType81;
                    userType81.StaticInitializer = StaticInitializer_81_TeachingTipTailVisibility;
                }
                break;

            case 82:
                {
                    XamlUserType userType82;
                    userType82 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType82.SetIsReturnTypeStub();
                    xamlType = userType82;
                    userType82.StaticInitializer = StaticInitializer_82_TeachingTipTemplateSettings;
                }
                break;

            case 83:
                {
                    XamlUserType userType83;
                    userType83 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType83.Activator = Activate_83_LiveStatusControl;
                    userType83.SetContentPropertyName("Obvoto.Prompter.Views.Content.Chat.Status.LiveStatusControl.LiveStatusContent");
                    userType83.AddMemberName("LiveStatusContent");
                    userType83.AddMemberName("ViewCount");
                    userType83.AddMemberName("Title");
                    userType83.SetIsLocalType();
                    xamlType = userType83;
                    userType83.StaticInitializer = StaticInitializer_83_LiveStatusControl;
                }
                break;

            case 84:
                {
                    XamlUserType userType84;
                    userType84 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType84.Activator = Activate_84_ContentModeIconConverter;
                    userType84.SetIsLocalType();
                    xamlType = userType84;
                    userType84.StaticInitializer = StaticInitializer_84_ContentModeIconConverter;
                }
                break;

            case 85:
                {
                    XamlUserType userType85;
                    userType85 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.WinUI.Controls.Segmented"));
                    userType85.Activator = Activate_85_SegmentedEx;
                    userType85.AddMemberName("IconConverter");
                    userType85.AddMemberName("TooltipConverter");
                    userType85.AddMemberName("TooltipPath");
                    userType85.AddMemberName("AutomationNameConverter");
                    userType85.AddMemberName("AutomationNamePath");
                    userType85.AddMemberName("AutomationIdMemberPath");
                    userType85.AddMemberName("AutomationIdPrefix");
                    userType85.AddMemberName("IsIconOnly");
                    userType85.AddMemberName("ForceSingleSelection");
                    userType85.AddMemberName("ItemEnabledMemberPath");
                    xamlType = userType85;
                    userType85.StaticInitializer = StaticInitializer_85_SegmentedEx;
                }
                break;

            case 86:
                {
                    XamlUserType userType86;
                    userType86 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListViewBase"));
                    userType86.Activator = Activate_86_Segmented;
                    xamlType = userType86;
                    userType86.StaticInitializer = StaticInitializer_86_Segmented;
                }
                break;

            case 87:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 88:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 89:
                {
                    XamlUserType userType89;
                    userType89 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType89.Activator = Activate_89_ContentModeSelector;
                    userType89.AddMemberName("ItemsSource");
                    userType89.AddMemberName("SelectedContentMode");
                    userType89.AddMemberName("SelectorStyle");
                    userType89.SetIsLocalType();
                    xamlType = userType89;
                    userType89.StaticInitializer = StaticInitializer_89_ContentModeSelector;
                }
                break;

            case 90:
                {
                    XamlUserType userType90;
                    userType90 = new XamlUserType(this, typeName, userType, null);
                    userType90.StaticInitializer = StaticInitializer_90_IList;
                    userType90.CollectionAdd = VectorAdd_90_IList;
                    userType90.SetIsReturnTypeStub();
                    xamlType = userType90;
                }
                break;

            case 91:
                {
                    XamlUserType userType91;
                    userType91 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType91.AddMemberName("Value");
                    xamlType = userType91;
                    userType91.StaticInitializer = StaticInitializer_91_EnumViewModel;
                }
                break;

            case 92:
                {
                    XamlUserType userType92;
                    userType92 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType92.AddEnumValue("Display", Obvoto.Prompter.Datatypes.Devices.PrompterContentMode.Display);
                    userType92.AddEnumValue("Chat", Obvoto.Prompter.Datatypes.Devices.PrompterContentMode.Chat);
                    userType92.AddEnumValue("Script", Obvoto.Prompter.Datatypes.Devices.PrompterContentMode.Script);
                    userType92.SetIsLocalType();
                    xamlType = userType92;
                    userType92.StaticInitializer = StaticInitializer_92_PrompterContentMode;
                }
                break;

            case 93:
                {
                    XamlUserType userType93;
                    userType93 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType93.Activator = Activate_93_DisplayControl;
                    userType93.AddMemberName("ViewModel");
                    userType93.SetIsLocalType();
                    xamlType = userType93;
                    userType93.StaticInitializer = StaticInitializer_93_DisplayControl;
                }
                break;

            case 94:
                {
                    XamlUserType userType94;
                    userType94 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType94.SetIsReturnTypeStub();
                    userType94.SetIsLocalType();
                    xamlType = userType94;
                    userType94.StaticInitializer = StaticInitializer_94_DisplaySettingsViewModel;
                }
                break;

            case 95:
                {
                    XamlUserType userType95;
                    userType95 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Window"));
                    userType95.AddMemberName("ThemeManager");
                    userType95.AddMemberName("MinSize");
                    userType95.AddMemberName("MaxSize");
                    userType95.AddMemberName("Icon");
                    userType95.AddMemberName("IsCloseButtonEnabled");
                    userType95.AddMemberName("CanDoubleClickToMaximize");
                    userType95.AddMemberName("DpiScale");
                    userType95.AddMemberName("Hwnd");
                    userType95.AddMemberName("XamlRoot");
                    userType95.AddMemberName("PresenterKind");
                    xamlType = userType95;
                    userType95.StaticInitializer = StaticInitializer_95_WindowBase;
                }
                break;

            case 96:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 97:
                {
                    XamlUserType userType97;
                    userType97 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType97.SetIsReturnTypeStub();
                    xamlType = userType97;
                    userType97.StaticInitializer = StaticInitializer_97_WindowThemeManager;
                }
                break;

            case 98:
                {
                    XamlUserType userType98;
                    userType98 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    userType98.SetBoxedType(GetXamlTypeByName("Windows.Graphics.SizeInt32"));
                    userType98.BoxInstance = userType98.BoxType<Windows.Graphics.SizeInt32>;
                    userType98.StaticInitializer = StaticInitializer_98_Nullable;
                    userType98.SetIsReturnTypeStub();
                    xamlType = userType98;
                }
                break;

            case 99:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType")) { StaticInitializer = StaticInitializer_99_SizeInt32 };
                }
                break;

            case 100:
                {
                    XamlUserType userType100;
                    userType100 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    userType100.SetIsReturnTypeStub();
                    xamlType = userType100;
                    userType100.StaticInitializer = StaticInitializer_100_HWND;
                }
                break;

            case 101:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 102:
                {
                    XamlUserType userType102;
                    userType102 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType102.AddEnumValue("Default", Microsoft.UI.Windowing.AppWindowPresenterKind.Default);
                    userType102.AddEnumValue("CompactOverlay", Microsoft.UI.Windowing.AppWindowPresenterKind.CompactOverlay);
                    userType102.AddEnumValue("FullScreen", Microsoft.UI.Windowing.AppWindowPresenterKind.FullScreen);
                    userType102.AddEnumValue("Overlapped", Microsoft.UI.Windowing.AppWindowPresenterKind.Overlapped);
                    xamlType = userType102;
                    userType102.StaticInitializer = StaticInitializer_102_AppWindowPresenterKind;
                }
                break;

            case 103:
                {
                    XamlUserType userType103;
                    userType103 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Media.SystemBackdrop"));
                    userType103.Activator = Activate_103_TransparentBackdrop;
                    userType103.SetIsLocalType();
                    xamlType = userType103;
                    userType103.StaticInitializer = StaticInitializer_103_TransparentBackdrop;
                }
                break;

            case 104:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 105:
                {
                    XamlUserType userType105;
                    userType105 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.WindowBase"));
                    userType105.SetIsLocalType();
                    xamlType = userType105;
                    userType105.StaticInitializer = StaticInitializer_105_PrompterWindow;
                }
                break;

            case 106:
                {
                    XamlUserType userType106;
                    userType106 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType106.Activator = Activate_106_PrompterWindowTitleBar;
                    userType106.AddMemberName("InteractiveTitleBarElements");
                    userType106.SetIsLocalType();
                    xamlType = userType106;
                    userType106.StaticInitializer = StaticInitializer_106_PrompterWindowTitleBar;
                }
                break;

            case 107:
                {
                    XamlUserType userType107;
                    userType107 = new XamlUserType(this, typeName, userType, null);
                    userType107.SetIsReturnTypeStub();
                    xamlType = userType107;
                    userType107.StaticInitializer = StaticInitializer_107_IReadOnlyList;
                }
                break;

            case 108:
                {
                    XamlUserType userType108;
                    userType108 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.VirtualizingLayout"));
                    userType108.Activator = Activate_108_UniformGridLayout;
                    userType108.AddMemberName("ItemsStretch");
                    userType108.AddMemberName("MaximumRowsOrColumns");
                    userType108.AddMemberName("MinColumnSpacing");
                    userType108.AddMemberName("MinRowSpacing");
                    userType108.AddMemberName("Orientation");
                    userType108.AddMemberName("ItemsJustification");
                    userType108.AddMemberName("MinItemHeight");
                    userType108.AddMemberName("MinItemWidth");
                    xamlType = userType108;
                    userType108.StaticInitializer = StaticInitializer_108_UniformGridLayout;
                }
                break;

            case 109:
                {
                    XamlUserType userType109;
                    userType109 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType109.AddEnumValue("None", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.None);
                    userType109.AddEnumValue("Fill", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Fill);
                    userType109.AddEnumValue("Uniform", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsStretch.Uniform);
                    xamlType = userType109;
                    userType109.StaticInitializer = StaticInitializer_109_UniformGridLayoutItemsStretch;
                }
                break;

            case 110:
                {
                    XamlUserType userType110;
                    userType110 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType110.AddEnumValue("Start", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Start);
                    userType110.AddEnumValue("Center", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.Center);
                    userType110.AddEnumValue("End", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.End);
                    userType110.AddEnumValue("SpaceAround", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceAround);
                    userType110.AddEnumValue("SpaceBetween", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceBetween);
                    userType110.AddEnumValue("SpaceEvenly", Microsoft.UI.Xaml.Controls.UniformGridLayoutItemsJustification.SpaceEvenly);
                    xamlType = userType110;
                    userType110.StaticInitializer = StaticInitializer_110_UniformGridLayoutItemsJustification;
                }
                break;

            case 111:
                {
                    XamlUserType userType111;
                    userType111 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType111.Activator = Activate_111_OverlayPositionPicker;
                    userType111.AddMemberName("ViewModel");
                    userType111.SetIsLocalType();
                    xamlType = userType111;
                    userType111.StaticInitializer = StaticInitializer_111_OverlayPositionPicker;
                }
                break;

            case 112:
                {
                    XamlUserType userType112;
                    userType112 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType112.SetIsReturnTypeStub();
                    userType112.SetIsLocalType();
                    xamlType = userType112;
                    userType112.StaticInitializer = StaticInitializer_112_OverlaysViewModel;
                }
                break;

            case 113:
                {
                    XamlUserType userType113;
                    userType113 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType113.Activator = Activate_113_PlaybackButtons;
                    userType113.AddMemberName("ViewModel");
                    userType113.SetIsLocalType();
                    xamlType = userType113;
                    userType113.StaticInitializer = StaticInitializer_113_PlaybackButtons;
                }
                break;

            case 114:
                {
                    XamlUserType userType114;
                    userType114 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType114.SetIsReturnTypeStub();
                    userType114.SetIsLocalType();
                    xamlType = userType114;
                    userType114.StaticInitializer = StaticInitializer_114_ScriptModeViewModel;
                }
                break;

            case 115:
                {
                    XamlUserType userType115;
                    userType115 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType115.Activator = Activate_115_ScriptAppearanceControl;
                    userType115.AddMemberName("ViewModel");
                    userType115.SetIsLocalType();
                    xamlType = userType115;
                    userType115.StaticInitializer = StaticInitializer_115_ScriptAppearanceControl;
                }
                break;

            case 116:
                {
                    XamlUserType userType116;
                    userType116 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType116.SetIsReturnTypeStub();
                    userType116.SetIsLocalType();
                    xamlType = userType116;
                    userType116.StaticInitializer = StaticInitializer_116_ScriptAppearanceViewModel;
                }
                break;

            case 117:
                {
                    XamlUserType userType117;
                    userType117 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListViewItem"));
                    userType117.Activator = Activate_117_SegmentedItem;
                    userType117.AddMemberName("Icon");
                    xamlType = userType117;
                    userType117.StaticInitializer = StaticInitializer_117_SegmentedItem;
                }
                break;

            case 118:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 119:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 120:
                {
                    XamlUserType userType120;
                    userType120 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.MenuFlyoutItem"));
                    userType120.Activator = Activate_120_RadioMenuFlyoutItem;
                    userType120.AddMemberName("GroupName");
                    userType120.AddMemberName("IsChecked");
                    userType120.AddMemberName("AreCheckStatesEnabled");
                    xamlType = userType120;
                    userType120.StaticInitializer = StaticInitializer_120_RadioMenuFlyoutItem;
                }
                break;

            case 121:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 122:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 123:
                {
                    XamlUserType userType123;
                    userType123 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType123.Activator = Activate_123_ScriptControl;
                    userType123.AddMemberName("ViewModel");
                    userType123.SetIsLocalType();
                    xamlType = userType123;
                    userType123.StaticInitializer = StaticInitializer_123_ScriptControl;
                }
                break;

            case 124:
                {
                    XamlUserType userType124;
                    userType124 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType124.SetIsReturnTypeStub();
                    userType124.SetIsLocalType();
                    xamlType = userType124;
                    userType124.StaticInitializer = StaticInitializer_124_ScriptSelectionViewModel;
                }
                break;

            case 125:
                {
                    XamlUserType userType125;
                    userType125 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType125.Activator = Activate_125_VoicSyncLoadingStatusControl;
                    userType125.AddMemberName("ViewModel");
                    userType125.SetIsLocalType();
                    xamlType = userType125;
                    userType125.StaticInitializer = StaticInitializer_125_VoicSyncLoadingStatusControl;
                }
                break;

            case 126:
                {
                    XamlUserType userType126;
                    userType126 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType126.SetIsReturnTypeStub();
                    userType126.SetIsLocalType();
                    xamlType = userType126;
                    userType126.StaticInitializer = StaticInitializer_126_VoiceSyncViewModel;
                }
                break;

            case 127:
                {
                    XamlUserType userType127;
                    userType127 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType127.Activator = Activate_127_ScriptModeControlBar;
                    userType127.AddMemberName("ViewModel");
                    userType127.SetIsLocalType();
                    xamlType = userType127;
                    userType127.StaticInitializer = StaticInitializer_127_ScriptModeControlBar;
                }
                break;

            case 128:
                {
                    XamlUserType userType128;
                    userType128 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType128.Activator = Activate_128_CountdownOptionConverter;
                    userType128.SetIsLocalType();
                    xamlType = userType128;
                    userType128.StaticInitializer = StaticInitializer_128_CountdownOptionConverter;
                }
                break;

            case 129:
                {
                    XamlUserType userType129;
                    userType129 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType129.Activator = Activate_129_ScrollingModeIconConverter;
                    userType129.SetIsLocalType();
                    xamlType = userType129;
                    userType129.StaticInitializer = StaticInitializer_129_ScrollingModeIconConverter;
                }
                break;

            case 130:
                {
                    XamlUserType userType130;
                    userType130 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType130.Activator = Activate_130_VoiceSyncView;
                    userType130.AddMemberName("ViewModel");
                    userType130.SetIsLocalType();
                    xamlType = userType130;
                    userType130.StaticInitializer = StaticInitializer_130_VoiceSyncView;
                }
                break;

            case 131:
                {
                    XamlUserType userType131;
                    userType131 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType131.Activator = Activate_131_ScriptSettingsControl;
                    userType131.AddMemberName("ViewModel");
                    userType131.SetIsLocalType();
                    xamlType = userType131;
                    userType131.StaticInitializer = StaticInitializer_131_ScriptSettingsControl;
                }
                break;

            case 132:
                {
                    XamlUserType userType132;
                    userType132 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType132.Activator = Activate_132_VoiceSyncErrorControl;
                    userType132.AddMemberName("ViewModel");
                    userType132.SetIsLocalType();
                    xamlType = userType132;
                    userType132.StaticInitializer = StaticInitializer_132_VoiceSyncErrorControl;
                }
                break;

            case 133:
                {
                    XamlUserType userType133;
                    userType133 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType133.SetIsReturnTypeStub();
                    userType133.SetIsLocalType();
                    xamlType = userType133;
                    userType133.StaticInitializer = StaticInitializer_133_SpeechModelViewModel;
                }
                break;

            case 134:
                {
                    XamlUserType userType134;
                    userType134 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType134.Activator = Activate_134_VoiceSyncPermissionControl;
                    userType134.AddMemberName("ViewModel");
                    userType134.SetIsLocalType();
                    xamlType = userType134;
                    userType134.StaticInitializer = StaticInitializer_134_VoiceSyncPermissionControl;
                }
                break;

            case 135:
                {
                    XamlUserType userType135;
                    userType135 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType135.SetIsReturnTypeStub();
                    userType135.SetIsLocalType();
                    xamlType = userType135;
                    userType135.StaticInitializer = StaticInitializer_135_VoiceSyncPermissionViewModel;
                }
                break;

            case 136:
                {
                    XamlUserType userType136;
                    userType136 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    userType136.Activator = Activate_136_ProgressRing;
                    userType136.AddMemberName("IsIndeterminate");
                    userType136.AddMemberName("Maximum");
                    userType136.AddMemberName("Value");
                    userType136.AddMemberName("IsActive");
                    userType136.AddMemberName("Minimum");
                    userType136.AddMemberName("TemplateSettings");
                    xamlType = userType136;
                    userType136.StaticInitializer = StaticInitializer_136_ProgressRing;
                }
                break;

            case 137:
                {
                    XamlUserType userType137;
                    userType137 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType137.SetIsReturnTypeStub();
                    xamlType = userType137;
                    userType137.StaticInitializer = StaticInitializer_137_ProgressRingTemplateSettings;
                }
                break;

            case 138:
                {
                    XamlUserType userType138;
                    userType138 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType138.Activator = Activate_138_VoiceSyncSettingsControl;
                    userType138.AddMemberName("ViewModel");
                    userType138.SetIsLocalType();
                    xamlType = userType138;
                    userType138.StaticInitializer = StaticInitializer_138_VoiceSyncSettingsControl;
                }
                break;

            case 139:
                {
                    XamlUserType userType139;
                    userType139 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Primitives.RangeBase"));
                    userType139.Activator = Activate_139_ProgressBar;
                    userType139.AddMemberName("IsIndeterminate");
                    userType139.AddMemberName("ShowError");
                    userType139.AddMemberName("ShowPaused");
                    userType139.AddMemberName("TemplateSettings");
                    xamlType = userType139;
                    userType139.StaticInitializer = StaticInitializer_139_ProgressBar;
                }
                break;

            case 140:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 141:
                {
                    XamlUserType userType141;
                    userType141 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType141.SetIsReturnTypeStub();
                    xamlType = userType141;
                    userType141.StaticInitializer = StaticInitializer_141_ProgressBarTemplateSettings;
                }
                break;

            case 142:
                {
                    XamlUserType userType142;
                    userType142 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType142.Activator = Activate_142_VoiceSyncSetupControl;
                    userType142.AddMemberName("ViewModel");
                    userType142.SetIsLocalType();
                    xamlType = userType142;
                    userType142.StaticInitializer = StaticInitializer_142_VoiceSyncSetupControl;
                }
                break;

            case 143:
                {
                    XamlUserType userType143;
                    userType143 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentPresenter"));
                    userType143.Activator = Activate_143_SwitchPresenter;
                    userType143.SetContentPropertyName("CommunityToolkit.WinUI.Controls.SwitchPresenter.SwitchCases");
                    userType143.AddMemberName("SwitchCases");
                    userType143.AddMemberName("Value");
                    userType143.AddMemberName("CurrentCase");
                    userType143.AddMemberName("TargetType");
                    xamlType = userType143;
                    userType143.StaticInitializer = StaticInitializer_143_SwitchPresenter;
                }
                break;

            case 144:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 145:
                {
                    XamlUserType userType145;
                    userType145 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObjectCollection"));
                    userType145.StaticInitializer = StaticInitializer_145_CaseCollection;
                    userType145.CollectionAdd = VectorAdd_145_CaseCollection;
                    userType145.SetIsReturnTypeStub();
                    xamlType = userType145;
                }
                break;

            case 146:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 147:
                {
                    XamlUserType userType147;
                    userType147 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType147.Activator = Activate_147_Case;
                    userType147.SetContentPropertyName("CommunityToolkit.WinUI.Controls.Case.Content");
                    userType147.AddMemberName("Content");
                    userType147.AddMemberName("Value");
                    userType147.AddMemberName("IsDefault");
                    xamlType = userType147;
                    userType147.StaticInitializer = StaticInitializer_147_Case;
                }
                break;

            case 148:
                {
                    XamlUserType userType148;
                    userType148 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Reflection.MemberInfo"));
                    userType148.SetIsReturnTypeStub();
                    xamlType = userType148;
                    userType148.StaticInitializer = StaticInitializer_148_Type;
                }
                break;

            case 149:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object")) { StaticInitializer = StaticInitializer_149_MemberInfo };
                }
                break;

            case 150:
                {
                    XamlUserType userType150;
                    userType150 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType150.Activator = Activate_150_DisplayModeView;
                    userType150.AddMemberName("ViewModel");
                    userType150.SetIsLocalType();
                    xamlType = userType150;
                    userType150.StaticInitializer = StaticInitializer_150_DisplayModeView;
                }
                break;

            case 151:
                {
                    XamlUserType userType151;
                    userType151 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType151.SetIsReturnTypeStub();
                    userType151.SetIsLocalType();
                    xamlType = userType151;
                    userType151.StaticInitializer = StaticInitializer_151_DisplayModeViewModel;
                }
                break;

            case 152:
                {
                    XamlUserType userType152;
                    userType152 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    userType152.Activator = Activate_152_WebView2;
                    userType152.AddMemberName("DefaultBackgroundColor");
                    userType152.AddMemberName("CanGoBack");
                    userType152.AddMemberName("CanGoForward");
                    userType152.AddMemberName("CoreWebView2");
                    userType152.AddMemberName("Source");
                    xamlType = userType152;
                    userType152.StaticInitializer = StaticInitializer_152_WebView2;
                }
                break;

            case 153:
                {
                    XamlUserType userType153;
                    userType153 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType153.SetIsReturnTypeStub();
                    xamlType = userType153;
                    userType153.StaticInitializer = StaticInitializer_153_CoreWebView2;
                }
                break;

            case 154:
                {
                    XamlUserType userType154;
                    userType154 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType154.Activator = Activate_154_PrompterMirrorControl;
                    userType154.AddMemberName("IsReady");
                    userType154.AddMemberName("ViewModel");
                    userType154.SetIsLocalType();
                    xamlType = userType154;
                    userType154.StaticInitializer = StaticInitializer_154_PrompterMirrorControl;
                }
                break;

            case 155:
                {
                    XamlUserType userType155;
                    userType155 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType155.SetIsReturnTypeStub();
                    userType155.SetIsLocalType();
                    xamlType = userType155;
                    userType155.StaticInitializer = StaticInitializer_155_PrompterMirrorViewModel;
                }
                break;

            case 156:
                {
                    XamlUserType userType156;
                    userType156 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType156.Activator = Activate_156_LocalizationKeyConverter;
                    userType156.SetIsLocalType();
                    xamlType = userType156;
                    userType156.StaticInitializer = StaticInitializer_156_LocalizationKeyConverter;
                }
                break;

            case 157:
                {
                    XamlUserType userType157;
                    userType157 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.DataTemplateSelector"));
                    userType157.Activator = Activate_157_PrompterPaneContentTemplateSelector;
                    userType157.AddMemberName("ChatAppearanceTemplate");
                    userType157.AddMemberName("ChatTemplate");
                    userType157.AddMemberName("DisplayTemplate");
                    userType157.AddMemberName("ScriptAppearanceTemplate");
                    userType157.AddMemberName("ScriptSettingsTemplate");
                    userType157.AddMemberName("ScriptTemplate");
                    userType157.SetIsLocalType();
                    xamlType = userType157;
                    userType157.StaticInitializer = StaticInitializer_157_PrompterPaneContentTemplateSelector;
                }
                break;

            case 158:
                {
                    XamlUserType userType158;
                    userType158 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType158.Activator = Activate_158_PreviewToPrompterButton;
                    userType158.AddMemberName("Mode");
                    userType158.AddMemberName("PrompterId");
                    userType158.AddMemberName("Service");
                    userType158.AddMemberName("CameraId");
                    userType158.AddMemberName("IsSubtle");
                    userType158.AddMemberName("IconGlyph");
                    userType158.AddMemberName("IconBrush");
                    userType158.AddMemberName("ToolTipText");
                    xamlType = userType158;
                    userType158.StaticInitializer = StaticInitializer_158_PreviewToPrompterButton;
                }
                break;

            case 159:
                {
                    XamlUserType userType159;
                    userType159 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType159.AddEnumValue("Prompters", Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterPickerMode.Prompters);
                    userType159.AddEnumValue("Cameras", Obvoto.Studio.Common.Ui.Controls.PreviewToPrompterPickerMode.Cameras);
                    xamlType = userType159;
                    userType159.StaticInitializer = StaticInitializer_159_PreviewToPrompterPickerMode;
                }
                break;

            case 160:
                {
                    XamlUserType userType160;
                    userType160 = new XamlUserType(this, typeName, userType, null);
                    userType160.SetIsReturnTypeStub();
                    xamlType = userType160;
                    userType160.StaticInitializer = StaticInitializer_160_IPreviewToPrompterService;
                }
                break;

            case 161:
                {
                    XamlUserType userType161;
                    userType161 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType161.AddMemberName("IsEnabled");
                    xamlType = userType161;
                    userType161.StaticInitializer = StaticInitializer_161_TruncatedTextBlock;
                }
                break;

            case 162:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 163:
                {
                    XamlUserType userType163;
                    userType163 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType163.Activator = Activate_163_PrompterDeviceLayout;
                    userType163.AddMemberName("ViewModel");
                    userType163.AddMemberName("HeaderActionContent");
                    userType163.AddMemberName("MirrorOverlayContent");
                    userType163.SetIsLocalType();
                    xamlType = userType163;
                    userType163.StaticInitializer = StaticInitializer_163_PrompterDeviceLayout;
                }
                break;

            case 164:
                {
                    XamlUserType userType164;
                    userType164 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType164.SetIsLocalType();
                    xamlType = userType164;
                    userType164.StaticInitializer = StaticInitializer_164_BasePrompterViewModel;
                }
                break;

            case 165:
                {
                    XamlUserType userType165;
                    userType165 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType165.Activator = Activate_165_DeviceInfoRow;
                    userType165.AddMemberName("Title");
                    userType165.AddMemberName("IsValueEditable");
                    userType165.AddMemberName("ValueMaxLength");
                    userType165.AddMemberName("TitleAutomationId");
                    userType165.AddMemberName("ValueAutomationId");
                    userType165.AddMemberName("Value");
                    xamlType = userType165;
                    userType165.StaticInitializer = StaticInitializer_165_DeviceInfoRow;
                }
                break;

            case 166:
                {
                    XamlUserType userType166;
                    userType166 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    userType166.Activator = Activate_166_InfoBar;
                    userType166.SetContentPropertyName("Microsoft.UI.Xaml.Controls.InfoBar.Content");
                    userType166.AddMemberName("Content");
                    userType166.AddMemberName("Title");
                    userType166.AddMemberName("IsClosable");
                    userType166.AddMemberName("IsOpen");
                    userType166.AddMemberName("Message");
                    userType166.AddMemberName("ActionButton");
                    userType166.AddMemberName("CloseButtonCommand");
                    userType166.AddMemberName("CloseButtonCommandParameter");
                    userType166.AddMemberName("CloseButtonStyle");
                    userType166.AddMemberName("ContentTemplate");
                    userType166.AddMemberName("IconSource");
                    userType166.AddMemberName("IsIconVisible");
                    userType166.AddMemberName("Severity");
                    userType166.AddMemberName("TemplateSettings");
                    xamlType = userType166;
                    userType166.StaticInitializer = StaticInitializer_166_InfoBar;
                }
                break;

            case 167:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 168:
                {
                    XamlUserType userType168;
                    userType168 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType168.AddEnumValue("Informational", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Informational);
                    userType168.AddEnumValue("Success", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success);
                    userType168.AddEnumValue("Warning", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Warning);
                    userType168.AddEnumValue("Error", Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error);
                    xamlType = userType168;
                    userType168.StaticInitializer = StaticInitializer_168_InfoBarSeverity;
                }
                break;

            case 169:
                {
                    XamlUserType userType169;
                    userType169 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType169.SetIsReturnTypeStub();
                    xamlType = userType169;
                    userType169.StaticInitializer = StaticInitializer_169_InfoBarTemplateSettings;
                }
                break;

            case 170:
                {
                    XamlUserType userType170;
                    userType170 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType170.AddMemberName("IsInfoBarTextSelectionEnabled");
                    userType170.AddMemberName("FixAppBarToggleButton");
                    userType170.AddMemberName("FixContentDialogAccentColor");
                    userType170.AddMemberName("FixExpanderInitialExpanded");
                    userType170.AddMemberName("SegmentedItemIconSize");
                    xamlType = userType170;
                    userType170.StaticInitializer = StaticInitializer_170_ControlStyleFixer;
                }
                break;

            case 171:
                {
                    XamlUserType userType171;
                    userType171 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType171.Activator = Activate_171_PrompterInfoFlyoutControl;
                    userType171.AddMemberName("ViewModel");
                    userType171.SetIsLocalType();
                    xamlType = userType171;
                    userType171.StaticInitializer = StaticInitializer_171_PrompterInfoFlyoutControl;
                }
                break;

            case 172:
                {
                    XamlUserType userType172;
                    userType172 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.ViewModels.Devices.BasePrompterViewModel"));
                    userType172.SetIsReturnTypeStub();
                    userType172.SetIsLocalType();
                    xamlType = userType172;
                    userType172.StaticInitializer = StaticInitializer_172_ObvotoPrompterViewModel;
                }
                break;

            case 173:
                {
                    XamlUserType userType173;
                    userType173 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    userType173.SetIsLocalType();
                    xamlType = userType173;
                    userType173.StaticInitializer = StaticInitializer_173_PrompterViewBase;
                }
                break;

            case 174:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 175:
                {
                    XamlUserType userType175;
                    userType175 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType175.AddMemberName("HtmlLinkCommand");
                    userType175.AddMemberName("HtmlText");
                    xamlType = userType175;
                    userType175.StaticInitializer = StaticInitializer_175_TextBlockExtensions;
                }
                break;

            case 176:
                {
                    XamlUserType userType176;
                    userType176 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Button"));
                    userType176.Activator = Activate_176_DeviceInfoButton;
                    userType176.AddMemberName("IsUpdateAvailable");
                    userType176.AddMemberName("FlyoutContent");
                    xamlType = userType176;
                    userType176.StaticInitializer = StaticInitializer_176_DeviceInfoButton;
                }
                break;

            case 177:
                {
                    XamlUserType userType177;
                    userType177 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.Views.Devices.PrompterViewBase"));
                    userType177.Activator = Activate_177_PrompterView;
                    userType177.AddMemberName("OpenSupportLinkCommand");
                    userType177.SetIsLocalType();
                    xamlType = userType177;
                    userType177.StaticInitializer = StaticInitializer_177_PrompterView;
                }
                break;

            case 178:
                {
                    XamlUserType userType178;
                    userType178 = new XamlUserType(this, typeName, userType, null);
                    userType178.SetIsReturnTypeStub();
                    xamlType = userType178;
                    userType178.StaticInitializer = StaticInitializer_178_IAsyncRelayCommand;
                }
                break;

            case 179:
                {
                    XamlUserType userType179;
                    userType179 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType179.Activator = Activate_179_NotchPlacementSettingsControl;
                    userType179.AddMemberName("ViewModel");
                    userType179.SetIsLocalType();
                    xamlType = userType179;
                    userType179.StaticInitializer = StaticInitializer_179_NotchPlacementSettingsControl;
                }
                break;

            case 180:
                {
                    XamlUserType userType180;
                    userType180 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType180.SetIsReturnTypeStub();
                    userType180.SetIsLocalType();
                    xamlType = userType180;
                    userType180.StaticInitializer = StaticInitializer_180_NotchSettingsViewModel;
                }
                break;

            case 181:
                {
                    XamlUserType userType181;
                    userType181 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType181.Activator = Activate_181_VirtualPrompterInfoFlyoutControl;
                    userType181.AddMemberName("ViewModel");
                    userType181.SetIsLocalType();
                    xamlType = userType181;
                    userType181.StaticInitializer = StaticInitializer_181_VirtualPrompterInfoFlyoutControl;
                }
                break;

            case 182:
                {
                    XamlUserType userType182;
                    userType182 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.ViewModels.Devices.BasePrompterViewModel"));
                    userType182.SetIsReturnTypeStub();
                    userType182.SetIsLocalType();
                    xamlType = userType182;
                    userType182.StaticInitializer = StaticInitializer_182_VirtualPrompterViewModel;
                }
                break;

            case 183:
                {
                    XamlUserType userType183;
                    userType183 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType183.Activator = Activate_183_VirtualPrompterPaywallControl;
                    userType183.AddMemberName("ViewModel");
                    userType183.SetIsLocalType();
                    xamlType = userType183;
                    userType183.StaticInitializer = StaticInitializer_183_VirtualPrompterPaywallControl;
                }
                break;

            case 184:
                {
                    XamlUserType userType184;
                    userType184 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType184.SetIsReturnTypeStub();
                    userType184.SetIsLocalType();
                    xamlType = userType184;
                    userType184.StaticInitializer = StaticInitializer_184_VirtualPrompterLicensingViewModel;
                }
                break;

            case 185:
                {
                    XamlUserType userType185;
                    userType185 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.Views.Devices.PrompterViewBase"));
                    userType185.Activator = Activate_185_VirtualPrompterView;
                    userType185.SetIsLocalType();
                    xamlType = userType185;
                    userType185.StaticInitializer = StaticInitializer_185_VirtualPrompterView;
                }
                break;

            case 186:
                {
                    XamlUserType userType186;
                    userType186 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ContentDialog"));
                    userType186.Activator = Activate_186_ContentDialogEx;
                    userType186.AddMemberName("HeaderCloseButtonVisibility");
                    userType186.AddMemberName("RequestedWidth");
                    userType186.AddMemberName("IsCloseButtonEnabled");
                    userType186.AddMemberName("HeaderIcon");
                    userType186.AddMemberName("RequestedMinHeight");
                    userType186.AddMemberName("RequestedHeight");
                    userType186.AddMemberName("RequestedWindowHeight");
                    userType186.AddMemberName("InternalInvokeCloseButtonCommand");
                    xamlType = userType186;
                    userType186.StaticInitializer = StaticInitializer_186_ContentDialogEx;
                }
                break;

            case 187:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 188:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 189:
                {
                    XamlUserType userType189;
                    userType189 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType189.AddEnumValue("Auto", Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize.Auto);
                    userType189.AddEnumValue("S", Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize.S);
                    userType189.AddEnumValue("M", Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize.M);
                    userType189.AddEnumValue("L", Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize.L);
                    userType189.AddEnumValue("XL", Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogExSize.XL);
                    xamlType = userType189;
                    userType189.StaticInitializer = StaticInitializer_189_ContentDialogExSize;
                }
                break;

            case 190:
                {
                    XamlUserType userType190;
                    userType190 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType190.AddEnumValue("None", Obvoto.BaseClasses.WinUI.Ui.Resources.IconType.None);
                    userType190.AddEnumValue("Error", Obvoto.BaseClasses.WinUI.Ui.Resources.IconType.Error);
                    userType190.AddEnumValue("Warning", Obvoto.BaseClasses.WinUI.Ui.Resources.IconType.Warning);
                    userType190.AddEnumValue("Info", Obvoto.BaseClasses.WinUI.Ui.Resources.IconType.Info);
                    userType190.AddEnumValue("Success", Obvoto.BaseClasses.WinUI.Ui.Resources.IconType.Success);
                    xamlType = userType190;
                    userType190.StaticInitializer = StaticInitializer_190_IconType;
                }
                break;

            case 191:
                {
                    XamlUserType userType191;
                    userType191 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType191.SetIsReturnTypeStub();
                    xamlType = userType191;
                    userType191.StaticInitializer = StaticInitializer_191_RelayCommand;
                }
                break;

            case 192:
                {
                    XamlUserType userType192;
                    userType192 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx"));
                    userType192.Activator = Activate_192_CrosshairAdjustDialog;
                    userType192.SetIsLocalType();
                    xamlType = userType192;
                    userType192.StaticInitializer = StaticInitializer_192_CrosshairAdjustDialog;
                }
                break;

            case 193:
                {
                    XamlUserType userType193;
                    userType193 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx"));
                    userType193.Activator = Activate_193_DeleteScriptDialog;
                    userType193.SetIsLocalType();
                    xamlType = userType193;
                    userType193.StaticInitializer = StaticInitializer_193_DeleteScriptDialog;
                }
                break;

            case 194:
                {
                    XamlUserType userType194;
                    userType194 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx"));
                    userType194.Activator = Activate_194_ImportScriptsContentDialog;
                    userType194.AddMemberName("ViewModel");
                    userType194.AddMemberName("LibraryService");
                    userType194.AddMemberName("InitialFilePaths");
                    userType194.SetIsLocalType();
                    xamlType = userType194;
                    userType194.StaticInitializer = StaticInitializer_194_ImportScriptsContentDialog;
                }
                break;

            case 195:
                {
                    XamlUserType userType195;
                    userType195 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType195.SetIsReturnTypeStub();
                    userType195.SetIsLocalType();
                    xamlType = userType195;
                    userType195.StaticInitializer = StaticInitializer_195_ImportScriptsContentDialogViewModel;
                }
                break;

            case 196:
                {
                    XamlUserType userType196;
                    userType196 = new XamlUserType(this, typeName, userType, null);
                    userType196.SetIsReturnTypeStub();
                    userType196.SetIsLocalType();
                    xamlType = userType196;
                    userType196.StaticInitializer = StaticInitializer_196_IPrompterScriptLibraryService;
                }
                break;

            case 197:
                {
                    XamlUserType userType197;
                    userType197 = new XamlUserType(this, typeName, userType, null);
                    userType197.SetIsReturnTypeStub();
                    xamlType = userType197;
                    userType197.StaticInitializer = StaticInitializer_197_IReadOnlyList;
                }
                break;

            case 198:
                {
                    XamlUserType userType198;
                    userType198 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx"));
                    userType198.Activator = Activate_198_RenameScriptContentDialog;
                    userType198.AddMemberName("ScriptTitle");
                    userType198.SetIsLocalType();
                    xamlType = userType198;
                    userType198.StaticInitializer = StaticInitializer_198_RenameScriptContentDialog;
                }
                break;

            case 199:
                {
                    XamlUserType userType199;
                    userType199 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx"));
                    userType199.Activator = Activate_199_ScriptChangedExternallyContentDialog;
                    userType199.AddMemberName("ScriptName");
                    userType199.SetIsLocalType();
                    xamlType = userType199;
                    userType199.StaticInitializer = StaticInitializer_199_ScriptChangedExternallyContentDialog;
                }
                break;

            case 200:
                {
                    XamlUserType userType200;
                    userType200 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx"));
                    userType200.Activator = Activate_200_ScriptDeletedContentDialog;
                    userType200.AddMemberName("ScriptName");
                    userType200.SetIsLocalType();
                    xamlType = userType200;
                    userType200.StaticInitializer = StaticInitializer_200_ScriptDeletedContentDialog;
                }
                break;

            case 201:
                {
                    XamlUserType userType201;
                    userType201 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx"));
                    userType201.Activator = Activate_201_SignOutConfirmationDialog;
                    userType201.AddMemberName("DisplayName");
                    userType201.AddMemberName("PlatformName");
                    userType201.SetIsLocalType();
                    xamlType = userType201;
                    userType201.StaticInitializer = StaticInitializer_201_SignOutConfirmationDialog;
                }
                break;

            case 202:
                {
                    XamlUserType userType202;
                    userType202 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx"));
                    userType202.Activator = Activate_202_UnsavedChangesContentDialog;
                    userType202.AddMemberName("ScriptName");
                    userType202.SetIsLocalType();
                    xamlType = userType202;
                    userType202.StaticInitializer = StaticInitializer_202_UnsavedChangesContentDialog;
                }
                break;

            case 203:
                {
                    XamlUserType userType203;
                    userType203 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ListViewItem"));
                    userType203.Activator = Activate_203_TabViewItem;
                    userType203.AddMemberName("Header");
                    userType203.AddMemberName("HeaderTemplate");
                    userType203.AddMemberName("IconSource");
                    userType203.AddMemberName("IsClosable");
                    userType203.AddMemberName("TabViewTemplateSettings");
                    xamlType = userType203;
                    userType203.StaticInitializer = StaticInitializer_203_TabViewItem;
                }
                break;

            case 204:
                {
                    XamlUserType userType204;
                    userType204 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType204.SetIsReturnTypeStub();
                    xamlType = userType204;
                    userType204.StaticInitializer = StaticInitializer_204_TabViewItemTemplateSettings;
                }
                break;

            case 205:
                {
                    XamlUserType userType205;
                    userType205 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TabViewItem"));
                    userType205.Activator = Activate_205_DocumentView;
                    userType205.AddMemberName("DocumentViewModel");
                    userType205.AddMemberName("OpenDocumentCommand");
                    userType205.AddMemberName("SaveDocumentCommand");
                    userType205.AddMemberName("CloseDocumentCommand");
                    userType205.AddMemberName("IsTabInlineRenaming");
                    userType205.AddMemberName("TabInlineRenameText");
                    userType205.SetIsLocalType();
                    xamlType = userType205;
                    userType205.StaticInitializer = StaticInitializer_205_DocumentView;
                }
                break;

            case 206:
                {
                    XamlUserType userType206;
                    userType206 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType206.SetIsReturnTypeStub();
                    userType206.SetIsLocalType();
                    xamlType = userType206;
                    userType206.StaticInitializer = StaticInitializer_206_DocumentViewModel;
                }
                break;

            case 207:
                {
                    XamlUserType userType207;
                    userType207 = new XamlUserType(this, typeName, userType, null);
                    userType207.SetIsReturnTypeStub();
                    xamlType = userType207;
                    userType207.StaticInitializer = StaticInitializer_207_IAsyncRelayCommand;
                }
                break;

            case 208:
                {
                    XamlUserType userType208;
                    userType208 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    userType208.Activator = Activate_208_EditorHomePage;
                    userType208.AddMemberName("ViewModel");
                    userType208.AddMemberName("FavoriteColumnWidth");
                    userType208.AddMemberName("NameColumnWidth");
                    userType208.AddMemberName("DateCreatedColumnWidth");
                    userType208.AddMemberName("LastModifiedColumnWidth");
                    userType208.AddMemberName("LocationColumnWidth");
                    userType208.AddMemberName("TableMinWidth");
                    userType208.AddMemberName("ActionsColumnWidth");
                    userType208.SetIsLocalType();
                    xamlType = userType208;
                    userType208.StaticInitializer = StaticInitializer_208_EditorHomePage;
                }
                break;

            case 209:
                {
                    XamlUserType userType209;
                    userType209 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("CommunityToolkit.Mvvm.ComponentModel.ObservableObject"));
                    userType209.SetIsReturnTypeStub();
                    userType209.SetIsLocalType();
                    xamlType = userType209;
                    userType209.StaticInitializer = StaticInitializer_209_EditorViewModel;
                }
                break;

            case 210:
                {
                    XamlUserType userType210;
                    userType210 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    userType210.SetIsReturnTypeStub();
                    xamlType = userType210;
                    userType210.StaticInitializer = StaticInitializer_210_GridLength;
                }
                break;

            case 211:
                {
                    XamlUserType userType211;
                    userType211 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    userType211.Activator = Activate_211_TabView;
                    userType211.SetContentPropertyName("Microsoft.UI.Xaml.Controls.TabView.TabItems");
                    userType211.AddMemberName("TabItems");
                    userType211.AddMemberName("AddTabButtonCommand");
                    userType211.AddMemberName("SelectedItem");
                    userType211.AddMemberName("TabItemsSource");
                    userType211.AddMemberName("TabWidthMode");
                    userType211.AddMemberName("TabStripHeader");
                    userType211.AddMemberName("TabItemTemplate");
                    userType211.AddMemberName("AddTabButtonCommandParameter");
                    userType211.AddMemberName("AllowDropTabs");
                    userType211.AddMemberName("CanDragTabs");
                    userType211.AddMemberName("CanReorderTabs");
                    userType211.AddMemberName("CanTearOutTabs");
                    userType211.AddMemberName("CloseButtonOverlayMode");
                    userType211.AddMemberName("IsAddTabButtonVisible");
                    userType211.AddMemberName("SelectedIndex");
                    userType211.AddMemberName("TabItemTemplateSelector");
                    userType211.AddMemberName("TabStripFooter");
                    userType211.AddMemberName("TabStripFooterTemplate");
                    userType211.AddMemberName("TabStripHeaderTemplate");
                    xamlType = userType211;
                    userType211.StaticInitializer = StaticInitializer_211_TabView;
                }
                break;

            case 212:
                {
                    XamlUserType userType212;
                    userType212 = new XamlUserType(this, typeName, userType, null);
                    userType212.StaticInitializer = StaticInitializer_212_IList;
                    userType212.CollectionAdd = VectorAdd_212_IList;
                    userType212.SetIsReturnTypeStub();
                    xamlType = userType212;
                }
                break;

            case 213:
                {
                    XamlUserType userType213;
                    userType213 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType213.AddEnumValue("Equal", Microsoft.UI.Xaml.Controls.TabViewWidthMode.Equal);
                    userType213.AddEnumValue("SizeToContent", Microsoft.UI.Xaml.Controls.TabViewWidthMode.SizeToContent);
                    userType213.AddEnumValue("Compact", Microsoft.UI.Xaml.Controls.TabViewWidthMode.Compact);
                    xamlType = userType213;
                    userType213.StaticInitializer = StaticInitializer_213_TabViewWidthMode;
                }
                break;

            case 214:
                {
                    XamlUserType userType214;
                    userType214 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType214.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode.Auto);
                    userType214.AddEnumValue("OnPointerOver", Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode.OnPointerOver);
                    userType214.AddEnumValue("Always", Microsoft.UI.Xaml.Controls.TabViewCloseButtonOverlayMode.Always);
                    xamlType = userType214;
                    userType214.StaticInitializer = StaticInitializer_214_TabViewCloseButtonOverlayMode;
                }
                break;

            case 215:
                {
                    XamlUserType userType215;
                    userType215 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    userType215.Activator = Activate_215_EditorView;
                    userType215.AddMemberName("ViewModel");
                    userType215.AddMemberName("OpenDocumentCommand");
                    userType215.AddMemberName("SaveDocumentCommand");
                    userType215.AddMemberName("CloseDocumentCommand");
                    userType215.SetIsLocalType();
                    xamlType = userType215;
                    userType215.StaticInitializer = StaticInitializer_215_EditorView;
                }
                break;

            case 216:
                {
                    XamlUserType userType216;
                    userType216 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardContentPageBase"));
                    userType216.SetIsLocalType();
                    xamlType = userType216;
                    userType216.StaticInitializer = StaticInitializer_216_PrompterContentModeWizardPageBase;
                }
                break;

            case 217:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"))
                    {
                        Activator = Activate_217_WizardContentPageBase,
                        StaticInitializer = StaticInitializer_217_WizardContentPageBase
                    };
                }
                break;

            case 218:
                {
                    XamlUserType userType218;
                    userType218 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                    userType218.Activator = Activate_218_OnboardingModeCardStyles;
                    userType218.StaticInitializer = StaticInitializer_218_OnboardingModeCardStyles;
                    userType218.DictionaryAdd = MapAdd_218_OnboardingModeCardStyles;
                    userType218.SetIsLocalType();
                    xamlType = userType218;
                }
                break;

            case 219:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 220:
                {
                    XamlUserType userType220;
                    userType220 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Control"));
                    userType220.Activator = Activate_220_ScrollView;
                    userType220.SetContentPropertyName("Microsoft.UI.Xaml.Controls.ScrollView.Content");
                    userType220.AddMemberName("Content");
                    userType220.AddMemberName("ComputedHorizontalScrollBarVisibility");
                    userType220.AddMemberName("ComputedHorizontalScrollMode");
                    userType220.AddMemberName("ComputedVerticalScrollBarVisibility");
                    userType220.AddMemberName("ComputedVerticalScrollMode");
                    userType220.AddMemberName("ContentOrientation");
                    userType220.AddMemberName("CurrentAnchor");
                    userType220.AddMemberName("ExpressionAnimationSources");
                    userType220.AddMemberName("ExtentHeight");
                    userType220.AddMemberName("ExtentWidth");
                    userType220.AddMemberName("HorizontalAnchorRatio");
                    userType220.AddMemberName("HorizontalOffset");
                    userType220.AddMemberName("HorizontalScrollBarVisibility");
                    userType220.AddMemberName("HorizontalScrollChainMode");
                    userType220.AddMemberName("HorizontalScrollMode");
                    userType220.AddMemberName("HorizontalScrollRailMode");
                    userType220.AddMemberName("IgnoredInputKinds");
                    userType220.AddMemberName("MaxZoomFactor");
                    userType220.AddMemberName("MinZoomFactor");
                    userType220.AddMemberName("ScrollPresenter");
                    userType220.AddMemberName("ScrollableHeight");
                    userType220.AddMemberName("ScrollableWidth");
                    userType220.AddMemberName("State");
                    userType220.AddMemberName("VerticalAnchorRatio");
                    userType220.AddMemberName("VerticalOffset");
                    userType220.AddMemberName("VerticalScrollBarVisibility");
                    userType220.AddMemberName("VerticalScrollChainMode");
                    userType220.AddMemberName("VerticalScrollMode");
                    userType220.AddMemberName("VerticalScrollRailMode");
                    userType220.AddMemberName("ViewportHeight");
                    userType220.AddMemberName("ViewportWidth");
                    userType220.AddMemberName("ZoomChainMode");
                    userType220.AddMemberName("ZoomFactor");
                    userType220.AddMemberName("ZoomMode");
                    xamlType = userType220;
                    userType220.StaticInitializer = StaticInitializer_220_ScrollView;
                }
                break;

            case 221:
                {
                    XamlUserType userType221;
                    userType221 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType221.AddEnumValue("Enabled", Microsoft.UI.Xaml.Controls.ScrollingScrollMode.Enabled);
                    userType221.AddEnumValue("Disabled", Microsoft.UI.Xaml.Controls.ScrollingScrollMode.Disabled);
                    userType221.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.ScrollingScrollMode.Auto);
                    xamlType = userType221;
                    userType221.StaticInitializer = StaticInitializer_221_ScrollingScrollMode;
                }
                break;

            case 222:
                {
                    XamlUserType userType222;
                    userType222 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType222.AddEnumValue("Vertical", Microsoft.UI.Xaml.Controls.ScrollingContentOrientation.Vertical);
                    userType222.AddEnumValue("Horizontal", Microsoft.UI.Xaml.Controls.ScrollingContentOrientation.Horizontal);
                    userType222.AddEnumValue("None", Microsoft.UI.Xaml.Controls.ScrollingContentOrientation.None);
                    userType222.AddEnumValue("Both", Microsoft.UI.Xaml.Controls.ScrollingContentOrientation.Both);
                    xamlType = userType222;
                    userType222.StaticInitializer = StaticInitializer_222_ScrollingContentOrientation;
                }
                break;

            case 223:
                {
                    XamlUserType userType223;
                    userType223 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Composition.CompositionObject"));
                    userType223.SetIsReturnTypeStub();
                    xamlType = userType223;
                    userType223.StaticInitializer = StaticInitializer_223_CompositionPropertySet;
                }
                break;

            case 224:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object")) { StaticInitializer = StaticInitializer_224_CompositionObject };
                }
                break;

            case 225:
                {
                    XamlUserType userType225;
                    userType225 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType225.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility.Auto);
                    userType225.AddEnumValue("Visible", Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility.Visible);
                    userType225.AddEnumValue("Hidden", Microsoft.UI.Xaml.Controls.ScrollingScrollBarVisibility.Hidden);
                    xamlType = userType225;
                    userType225.StaticInitializer = StaticInitializer_225_ScrollingScrollBarVisibility;
                }
                break;

            case 226:
                {
                    XamlUserType userType226;
                    userType226 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType226.AddEnumValue("Auto", Microsoft.UI.Xaml.Controls.ScrollingChainMode.Auto);
                    userType226.AddEnumValue("Always", Microsoft.UI.Xaml.Controls.ScrollingChainMode.Always);
                    userType226.AddEnumValue("Never", Microsoft.UI.Xaml.Controls.ScrollingChainMode.Never);
                    xamlType = userType226;
                    userType226.StaticInitializer = StaticInitializer_226_ScrollingChainMode;
                }
                break;

            case 227:
                {
                    XamlUserType userType227;
                    userType227 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType227.AddEnumValue("Enabled", Microsoft.UI.Xaml.Controls.ScrollingRailMode.Enabled);
                    userType227.AddEnumValue("Disabled", Microsoft.UI.Xaml.Controls.ScrollingRailMode.Disabled);
                    xamlType = userType227;
                    userType227.StaticInitializer = StaticInitializer_227_ScrollingRailMode;
                }
                break;

            case 228:
                {
                    XamlUserType userType228;
                    userType228 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType228.AddEnumValue("None", Microsoft.UI.Xaml.Controls.ScrollingInputKinds.None);
                    userType228.AddEnumValue("Touch", Microsoft.UI.Xaml.Controls.ScrollingInputKinds.Touch);
                    userType228.AddEnumValue("Pen", Microsoft.UI.Xaml.Controls.ScrollingInputKinds.Pen);
                    userType228.AddEnumValue("MouseWheel", Microsoft.UI.Xaml.Controls.ScrollingInputKinds.MouseWheel);
                    userType228.AddEnumValue("Keyboard", Microsoft.UI.Xaml.Controls.ScrollingInputKinds.Keyboard);
                    userType228.AddEnumValue("Gamepad", Microsoft.UI.Xaml.Controls.ScrollingInputKinds.Gamepad);
                    userType228.AddEnumValue("All", Microsoft.UI.Xaml.Controls.ScrollingInputKinds.All);
                    xamlType = userType228;
                    userType228.StaticInitializer = StaticInitializer_228_ScrollingInputKinds;
                }
                break;

            case 229:
                {
                    XamlUserType userType229;
                    userType229 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    userType229.SetContentPropertyName("Microsoft.UI.Xaml.Controls.Primitives.ScrollPresenter.Content");
                    userType229.AddMemberName("Content");
                    userType229.SetIsReturnTypeStub();
                    xamlType = userType229;
                    userType229.StaticInitializer = StaticInitializer_229_ScrollPresenter;
                }
                break;

            case 230:
                {
                    XamlUserType userType230;
                    userType230 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType230.AddEnumValue("Idle", Microsoft.UI.Xaml.Controls.ScrollingInteractionState.Idle);
                    userType230.AddEnumValue("Interaction", Microsoft.UI.Xaml.Controls.ScrollingInteractionState.Interaction);
                    userType230.AddEnumValue("Inertia", Microsoft.UI.Xaml.Controls.ScrollingInteractionState.Inertia);
                    userType230.AddEnumValue("Animation", Microsoft.UI.Xaml.Controls.ScrollingInteractionState.Animation);
                    xamlType = userType230;
                    userType230.StaticInitializer = StaticInitializer_230_ScrollingInteractionState;
                }
                break;

            case 231:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 232:
                {
                    XamlUserType userType232;
                    userType232 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType232.AddEnumValue("Enabled", Microsoft.UI.Xaml.Controls.ScrollingZoomMode.Enabled);
                    userType232.AddEnumValue("Disabled", Microsoft.UI.Xaml.Controls.ScrollingZoomMode.Disabled);
                    xamlType = userType232;
                    userType232.StaticInitializer = StaticInitializer_232_ScrollingZoomMode;
                }
                break;

            case 233:
                {
                    XamlUserType userType233;
                    userType233 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.Views.Onboarding.Shared.PrompterContentModeWizardPageBase"));
                    userType233.Activator = Activate_233_WizardPageMeetPrompter;
                    userType233.SetIsLocalType();
                    xamlType = userType233;
                    userType233.StaticInitializer = StaticInitializer_233_WizardPageMeetPrompter;
                }
                break;

            case 234:
                {
                    XamlUserType userType234;
                    userType234 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.FrameworkElement"));
                    userType234.Activator = Activate_234_AnimatedVisualPlayer;
                    userType234.SetContentPropertyName("Microsoft.UI.Xaml.Controls.AnimatedVisualPlayer.Source");
                    userType234.AddMemberName("Source");
                    userType234.AddMemberName("AnimationOptimization");
                    userType234.AddMemberName("AutoPlay");
                    userType234.AddMemberName("Diagnostics");
                    userType234.AddMemberName("Duration");
                    userType234.AddMemberName("FallbackContent");
                    userType234.AddMemberName("IsAnimatedVisualLoaded");
                    userType234.AddMemberName("IsPlaying");
                    userType234.AddMemberName("PlaybackRate");
                    userType234.AddMemberName("ProgressObject");
                    userType234.AddMemberName("Stretch");
                    xamlType = userType234;
                    userType234.StaticInitializer = StaticInitializer_234_AnimatedVisualPlayer;
                }
                break;

            case 235:
                {
                    XamlUserType userType235;
                    userType235 = new XamlUserType(this, typeName, userType, null);
                    userType235.SetIsReturnTypeStub();
                    xamlType = userType235;
                    userType235.StaticInitializer = StaticInitializer_235_IAnimatedVisualSource;
                }
                break;

            case 236:
                {
                    XamlUserType userType236;
                    userType236 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.Enum"));
                    userType236.AddEnumValue("Latency", Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization.Latency);
                    userType236.AddEnumValue("Resources", Microsoft.UI.Xaml.Controls.PlayerAnimationOptimization.Resources);
                    xamlType = userType236;
                    userType236.StaticInitializer = StaticInitializer_236_PlayerAnimationOptimization;
                }
                break;

            case 237:
                {
                    XamlUserType userType237;
                    userType237 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("System.ValueType"));
                    userType237.SetIsReturnTypeStub();
                    xamlType = userType237;
                    userType237.StaticInitializer = StaticInitializer_237_TimeSpan;
                }
                break;

            case 238:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 239:
                {
                    XamlUserType userType239;
                    userType239 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType239.Activator = Activate_239_ChatModeAnimation;
                    userType239.AddMemberName("BorderPrimary");
                    userType239.AddMemberName("ContentPrimary");
                    userType239.AddMemberName("SurfaceGlass");
                    userType239.AddMemberName("FrameCount");
                    userType239.AddMemberName("Framerate");
                    userType239.AddMemberName("Duration");
                    userType239.AddMemberName("Markers");
                    userType239.SetIsLocalType();
                    xamlType = userType239;
                    userType239.StaticInitializer = StaticInitializer_239_ChatModeAnimation;
                }
                break;

            case 240:
                {
                    XamlUserType userType240;
                    userType240 = new XamlUserType(this, typeName, userType, null);
                    userType240.SetIsReturnTypeStub();
                    xamlType = userType240;
                    userType240.StaticInitializer = StaticInitializer_240_IReadOnlyDictionary;
                }
                break;

            case 241:
                {
                    XamlUserType userType241;
                    userType241 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType241.Activator = Activate_241_ChatIllustration;
                    userType241.SetIsLocalType();
                    xamlType = userType241;
                    userType241.StaticInitializer = StaticInitializer_241_ChatIllustration;
                }
                break;

            case 242:
                {
                    XamlUserType userType242;
                    userType242 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType242.Activator = Activate_242_ChatPlatformLogos;
                    userType242.SetIsLocalType();
                    xamlType = userType242;
                    userType242.StaticInitializer = StaticInitializer_242_ChatPlatformLogos;
                }
                break;

            case 243:
                {
                    XamlUserType userType243;
                    userType243 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType243.Activator = Activate_243_DisplayModeAnimation;
                    userType243.AddMemberName("BorderPrimary");
                    userType243.AddMemberName("ContentAccent");
                    userType243.AddMemberName("ContentPrimary");
                    userType243.AddMemberName("SurfaceGlass");
                    userType243.AddMemberName("FrameCount");
                    userType243.AddMemberName("Framerate");
                    userType243.AddMemberName("Duration");
                    userType243.AddMemberName("Markers");
                    userType243.SetIsLocalType();
                    xamlType = userType243;
                    userType243.StaticInitializer = StaticInitializer_243_DisplayModeAnimation;
                }
                break;

            case 244:
                {
                    XamlUserType userType244;
                    userType244 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType244.Activator = Activate_244_DisplayIllustration;
                    userType244.SetIsLocalType();
                    xamlType = userType244;
                    userType244.StaticInitializer = StaticInitializer_244_DisplayIllustration;
                }
                break;

            case 245:
                {
                    xamlType = new XamlSystemBaseType(typeName, userType);
                }
                break;

            case 246:
                {
                    XamlUserType userType246;
                    userType246 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType246.Activator = Activate_246_ScriptModeAnimation;
                    userType246.AddMemberName("BorderPrimary");
                    userType246.AddMemberName("ContentPrimary");
                    userType246.AddMemberName("SurfaceGlass");
                    userType246.AddMemberName("FrameCount");
                    userType246.AddMemberName("Framerate");
                    userType246.AddMemberName("Duration");
                    userType246.AddMemberName("Markers");
                    userType246.SetIsLocalType();
                    xamlType = userType246;
                    userType246.StaticInitializer = StaticInitializer_246_ScriptModeAnimation;
                }
                break;

            case 247:
                {
                    XamlUserType userType247;
                    userType247 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType247.Activator = Activate_247_ScriptIllustration;
                    userType247.SetIsLocalType();
                    xamlType = userType247;
                    userType247.StaticInitializer = StaticInitializer_247_ScriptIllustration;
                }
                break;

            case 248:
                {
                    XamlUserType userType248;
                    userType248 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.Views.Onboarding.Shared.PrompterContentModeWizardPageBase"));
                    userType248.Activator = Activate_248_WizardPageChatMode;
                    userType248.SetIsLocalType();
                    xamlType = userType248;
                    userType248.StaticInitializer = StaticInitializer_248_WizardPageChatMode;
                }
                break;

            case 249:
                {
                    XamlUserType userType249;
                    userType249 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.Views.Onboarding.Shared.PrompterContentModeWizardPageBase"));
                    userType249.Activator = Activate_249_WizardPageDisplayMode;
                    userType249.SetIsLocalType();
                    xamlType = userType249;
                    userType249.StaticInitializer = StaticInitializer_249_WizardPageDisplayMode;
                }
                break;

            case 250:
                {
                    XamlUserType userType250;
                    userType250 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.Views.Onboarding.Shared.PrompterContentModeWizardPageBase"));
                    userType250.Activator = Activate_250_WizardPageScriptMode;
                    userType250.SetIsLocalType();
                    xamlType = userType250;
                    userType250.StaticInitializer = StaticInitializer_250_WizardPageScriptMode;
                }
                break;

            case 251:
                {
                    XamlUserType userType251;
                    userType251 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.Views.Onboarding.Shared.PrompterContentModeWizardPageBase"));
                    userType251.Activator = Activate_251_WizardPageStartMode;
                    userType251.SetIsLocalType();
                    xamlType = userType251;
                    userType251.StaticInitializer = StaticInitializer_251_WizardPageStartMode;
                }
                break;

            case 252:
                {
                    XamlUserType userType252;
                    userType252 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"));
                    userType252.Activator = Activate_252_VirtualOnboardingStyles;
                    userType252.StaticInitializer = StaticInitializer_252_VirtualOnboardingStyles;
                    userType252.DictionaryAdd = MapAdd_252_VirtualOnboardingStyles;
                    userType252.SetIsLocalType();
                    xamlType = userType252;
                }
                break;

            case 253:
                {
                    XamlUserType userType253;
                    userType253 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.UserControl"));
                    userType253.Activator = Activate_253_WizardNotchPreviewControl;
                    userType253.AddMemberName("ViewModel");
                    userType253.SetIsLocalType();
                    xamlType = userType253;
                    userType253.StaticInitializer = StaticInitializer_253_WizardNotchPreviewControl;
                }
                break;

            case 254:
                {
                    XamlUserType userType254;
                    userType254 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardContentPageBase"));
                    userType254.SetIsLocalType();
                    xamlType = userType254;
                    userType254.StaticInitializer = StaticInitializer_254_WizardPageBase;
                }
                break;

            case 255:
                {
                    XamlUserType userType255;
                    userType255 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.Views.Onboarding.VirtualPrompter.WizardPageBase"));
                    userType255.Activator = Activate_255_WizardPageModeSelection;
                    userType255.SetIsLocalType();
                    xamlType = userType255;
                    userType255.StaticInitializer = StaticInitializer_255_WizardPageModeSelection;
                }
                break;

            case 256:
                {
                    XamlUserType userType256;
                    userType256 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Obvoto.Prompter.Views.Onboarding.VirtualPrompter.WizardPageBase"));
                    userType256.Activator = Activate_256_WizardPagePositionNotch;
                    userType256.SetIsLocalType();
                    xamlType = userType256;
                    userType256.StaticInitializer = StaticInitializer_256_WizardPagePositionNotch;
                }
                break;

            case 257:
                {
                    XamlUserType userType257;
                    userType257 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    userType257.Activator = Activate_257_WizardPageWelcome;
                    userType257.SetIsLocalType();
                    xamlType = userType257;
                    userType257.StaticInitializer = StaticInitializer_257_WizardPageWelcome;
                }
                break;

            case 258:
                {
                    xamlType = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.ResourceDictionary"))
                    {
                        Activator = Activate_258_SettingsView,
                        StaticInitializer = StaticInitializer_258_SettingsView,
                        DictionaryAdd = MapAdd_258_SettingsView
                    };
                }
                break;

            case 259:
                {
                    XamlUserType userType259;
                    userType259 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType259.Activator = Activate_259_ChatPlatformIconConverter;
                    userType259.SetIsLocalType();
                    xamlType = userType259;
                    userType259.StaticInitializer = StaticInitializer_259_ChatPlatformIconConverter;
                }
                break;

            case 260:
                {
                    XamlUserType userType260;
                    userType260 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Object"));
                    userType260.Activator = Activate_260_ChatPlatformNameConverter;
                    userType260.SetIsLocalType();
                    xamlType = userType260;
                    userType260.StaticInitializer = StaticInitializer_260_ChatPlatformNameConverter;
                }
                break;

            case 261:
                {
                    XamlUserType userType261;
                    userType261 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    userType261.Activator = Activate_261_ChatDemoSettingsView;
                    userType261.SetIsLocalType();
                    xamlType = userType261;
                    userType261.StaticInitializer = StaticInitializer_261_ChatDemoSettingsView;
                }
                break;

            case 262:
                {
                    XamlUserType userType262;
                    userType262 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.Controls.Page"));
                    userType262.Activator = Activate_262_VoiceSyncStorageSettingsView;
                    userType262.SetIsLocalType();
                    xamlType = userType262;
                    userType262.StaticInitializer = StaticInitializer_262_VoiceSyncStorageSettingsView;
                }
                break;

            case 263:
                {
                    XamlUserType userType263;
                    userType263 = new XamlUserType(this, typeName, userType, GetXamlTypeByName("Microsoft.UI.Xaml.DependencyObject"));
                    userType263.Activator = Activate_263_TreeViewNode;
                    userType263.AddMemberName("Children");
                    userType263.AddMemberName("Content");
                    userType263.AddMemberName("Depth");
                    userType263.AddMemberName("HasChildren");
                    userType263.AddMemberName("HasUnrealizedChildren");
                    userType263.AddMemberName("IsExpanded");
                    userType263.AddMemberName("Parent");
                    userType263.SetIsBindable();
                    xamlType = userType263;
                    userType263.StaticInitializer = StaticInitializer_263_TreeViewNode;
                }
                break;

            case 264:
                {
                    XamlUserType userType264;
                    userType264 = new XamlUserType(this, typeName, userType, null);
                    userType264.StaticInitializer = StaticInitializer_264_IList;
                    userType264.CollectionAdd = VectorAdd_264_IList;
                    userType264.SetIsReturnTypeStub();
                    xamlType = userType264;
                }
                break;
            }

            return xamlType;
        }
    }
}

#pragma warning restore 1591
