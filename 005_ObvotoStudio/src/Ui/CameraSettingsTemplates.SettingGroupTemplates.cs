/*
 * Builds two WinUI data templates at runtime by parsing XAML strings with XamlReader.Load. Each
 * wraps a DeviceSettingsGroup around an ItemsControl bound to the data context's Settings; the
 * exposure variant also binds lock state.
 */
namespace Obvoto.Studio.Ui;

public sealed partial class CameraSettingsTemplates : global::Microsoft.UI.Xaml.ResourceDictionary
{
    /// <summary>
    /// HasLock and RestoreDefaultsCommand bind OneTime, so later changes are not picked up, while
    /// IsExpanded and IsLocked bind TwoWay so user toggles write back to the source.
    /// </summary>
    private const string ExposureSettingGroupTemplateXaml = @"
<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
              xmlns:ui=""using:Obvoto.Studio.Common.Ui"">
    <ui:DeviceSettingsGroup HasLock=""{Binding HasLock, Mode=OneTime}""
                            IsDividerVisible=""{Binding ShowDivider, Mode=OneWay}""
                            IsExpanded=""{Binding IsExpanded, Mode=TwoWay}""
                            IsInteractive=""{Binding IsInteractive, Mode=OneWay}""
                            IsLockEnabled=""{Binding IsLockEnabled, Mode=OneWay}""
                            IsLocked=""{Binding IsLocked, Mode=TwoWay}""
                            RestoreDefaultsCommand=""{Binding RestoreDefaultsCommand, Mode=OneTime}"">
        <ItemsControl ItemsSource=""{Binding Settings, Mode=OneWay}"" />
    </ui:DeviceSettingsGroup>
</DataTemplate>";

    /// <summary>
    /// Unlike the exposure XAML, this sets no lock properties, so the group's lock properties keep
    /// their defaults.
    /// </summary>
    private const string DetailSettingGroupTemplateXaml = @"
<DataTemplate xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
              xmlns:ui=""using:Obvoto.Studio.Common.Ui"">
    <ui:DeviceSettingsGroup IsDividerVisible=""{Binding ShowDivider, Mode=OneWay}""
                            IsExpanded=""{Binding IsExpanded, Mode=TwoWay}""
                            IsInteractive=""{Binding IsInteractive, Mode=OneWay}""
                            RestoreDefaultsCommand=""{Binding RestoreDefaultsCommand, Mode=OneTime}"">
        <ItemsControl ItemsSource=""{Binding Settings, Mode=OneWay}"" />
    </ui:DeviceSettingsGroup>
</DataTemplate>";

    // Template for an exposure setting group: lockable group with its settings list.
    internal static global::Microsoft.UI.Xaml.DataTemplate CreateExposureSettingGroupTemplate()
    {
        // Loose XAML needs its own xmlns declarations, and markup errors surface only here at call
        // time as exceptions.
        return (global::Microsoft.UI.Xaml.DataTemplate)global::Microsoft.UI.Xaml.Markup.XamlReader.Load(ExposureSettingGroupTemplateXaml);
    }

    // Template for a detail setting group with its settings list.
    internal static global::Microsoft.UI.Xaml.DataTemplate CreateDetailSettingGroupTemplate()
    {
        // Each call parses the string again and returns a new template instance.
        return (global::Microsoft.UI.Xaml.DataTemplate)global::Microsoft.UI.Xaml.Markup.XamlReader.Load(DetailSettingGroupTemplateXaml);
    }
}
