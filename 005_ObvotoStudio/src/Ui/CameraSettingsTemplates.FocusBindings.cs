/*
 * Builds the data bindings that connect the focus controls of the camera settings UI to their view
 * models. Each binding sets only a path and a mode, with no source, so it resolves against the
 * control's DataContext. The auto-focus and metering bind methods link enabled state and
 * selection, and the preset method links each near, mid and far item's accessibility status to a
 * dirty flag through one shared converter.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using CommunityToolkit.WinUI.Controls;

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates
    {
        /// <summary>
        /// Created once and shared by all three preset status bindings; it holds no state, so
        /// reusing it is enough.
        /// </summary>
        private static readonly IValueConverter focusPresetItemStatusConverter = new FocusPresetItemStatusConverter();

        private static Binding CreateBinding(string path, BindingMode mode)
        {
            return new Binding
            {
                Path = new PropertyPath(path),
                Mode = mode
            };
        }

        private static Binding CreateFocusPresetStatusBinding(string path)
        {
            return new Binding
            {
                Path = new PropertyPath(path),
                Mode = BindingMode.OneWay,
                Converter = focusPresetItemStatusConverter
            };
        }

        private static void BindAutoFocusSetting(DeviceSetting setting)
        {
            setting.SetBinding(DeviceSetting.IsSettingEnabledProperty, CreateBinding(nameof(AutoFocusSettingViewModel.IsEnabled), BindingMode.OneWay));
            // TwoWay, so flipping the toggle writes the new state back to IsOn as well as showing
            // it.
            setting.SetBinding(DeviceSetting.IsToggledProperty, CreateBinding(nameof(AutoFocusSettingViewModel.IsOn), BindingMode.TwoWay));
        }

        private static void BindFocusMeteringSetting(DeviceSetting setting, SegmentedEx segmented)
        {
            setting.SetBinding(DeviceSetting.IsSettingEnabledProperty, CreateBinding(nameof(FocusMeteringSettingViewModel.IsEnabled), BindingMode.OneWay));

            // These member paths name properties read on each option object that ItemsSource
            // supplies, not on the view model.
            segmented.AutomationIdMemberPath = CameraEnumOption.LabelMemberPath;
            segmented.AutomationNamePath = CameraEnumOption.DisplayNameMemberPath;
            segmented.TooltipPath = CameraEnumOption.DisplayNameMemberPath;
            segmented.ItemEnabledMemberPath = CameraEnumOption.IsEnabledMemberPath;
            segmented.SetBinding(ItemsControl.ItemsSourceProperty, CreateBinding(nameof(FocusMeteringSettingViewModel.VisibleOptions), BindingMode.OneWay));
            // The index counts positions in VisibleOptions, the same list bound as ItemsSource, so
            // both must describe the same sequence.
            segmented.SetBinding(Selector.SelectedIndexProperty, CreateBinding(nameof(FocusMeteringSettingViewModel.SelectedVisibleIndex), BindingMode.TwoWay));
        }

        private static void BindFocusPresets(SegmentedItem nearItem, SegmentedItem midItem, SegmentedItem farItem)
        {
            nearItem.SetBinding(AutomationProperties.ItemStatusProperty, CreateFocusPresetStatusBinding(nameof(FocusPresetsViewModel.IsNearDirty)));
            midItem.SetBinding(AutomationProperties.ItemStatusProperty, CreateFocusPresetStatusBinding(nameof(FocusPresetsViewModel.IsMidDirty)));
            farItem.SetBinding(AutomationProperties.ItemStatusProperty, CreateFocusPresetStatusBinding(nameof(FocusPresetsViewModel.IsFarDirty)));
        }

        private sealed class FocusPresetItemStatusConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, string language)
            {
                // Anything that is not a boxed true counts as clean: for example, null or a string
                // gives false.
                bool isDirty = value is bool dirty && dirty;
                return FocusPresetItemStatus(isDirty);
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                // UnsetValue tells the binding engine to leave the source unchanged.
                return DependencyProperty.UnsetValue;
            }
        }
    }
}
