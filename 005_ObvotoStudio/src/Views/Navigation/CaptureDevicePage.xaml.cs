/*
 * Builds the page's device, format and recording setting-category templates from inline XAML
 * strings instead of markup. Each template body is wrapped in a DataTemplate root with the XAML
 * namespaces, parsed by XamlReader, and exposed through a read-only property set once per page
 * instance.
 */
namespace Obvoto.Studio.Views.Navigation
{
    internal sealed partial class CaptureDevicePage : global::Microsoft.UI.Xaml.Controls.Page
    {
        /// <summary>
        /// XamlReader.Load needs the namespaces declared on the root element, and the template
        /// bodies declare none, so each one relies on this prefix.
        /// </summary>
        private const string TemplateNamespaces =
            "xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" " +
            "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"";

        // Bound to a DeviceSettingCategoryViewModel.
        private const string DeviceSettingCategoryTemplateContent =
            "<StackPanel Visibility=\"{Binding IsLoading, Mode=OneWay, Converter={StaticResource BoolToCollapsedConverter}}\">" +
                "<ItemsControl ItemsSource=\"{Binding VideoCategory.Settings, Mode=OneWay}\" " +
                    "Visibility=\"{Binding IsCameraDevice, Mode=OneWay, Converter={StaticResource BoolToVisibleConverter}}\" />" +
                "<ItemsControl ItemsSource=\"{Binding VisibleSections, Mode=OneWay}\" />" +
            "</StackPanel>";

        // Bound to a FormatSettingCategoryViewModel.
        private const string FormatSettingCategoryTemplateContent =
            "<ItemsControl ItemsSource=\"{Binding Sections, Mode=OneTime}\" />";

        // Bound to a RecordingSettingCategoryViewModel.
        private const string RecordingSettingCategoryTemplateContent =
            "<ItemsControl ItemsSource=\"{Binding Sections, Mode=OneWay}\" " +
                "Visibility=\"{Binding IsLoading, Mode=OneWay, Converter={StaticResource BoolToCollapsedConverter}}\" />";

        /// <summary>
        /// These initializers run during each page construction, so an unparsable template string
        /// throws from the page constructor.
        /// </summary>
        public global::Microsoft.UI.Xaml.DataTemplate DeviceSettingCategoryTemplate { get; } = LoadTemplate(DeviceSettingCategoryTemplateContent);

        public global::Microsoft.UI.Xaml.DataTemplate FormatSettingCategoryTemplate { get; } = LoadTemplate(FormatSettingCategoryTemplateContent);

        public global::Microsoft.UI.Xaml.DataTemplate RecordingSettingCategoryTemplate { get; } = LoadTemplate(RecordingSettingCategoryTemplateContent);

        private static global::Microsoft.UI.Xaml.DataTemplate LoadTemplate(string content)
        {
            // Example: the format body becomes <DataTemplate xmlns=... xmlns:x=...><ItemsControl
            // .../></DataTemplate>, whose root parses to the DataTemplate this cast expects.
            return (global::Microsoft.UI.Xaml.DataTemplate)global::Microsoft.UI.Xaml.Markup.XamlReader.Load(
                "<DataTemplate " + TemplateNamespaces + ">" + content + "</DataTemplate>");
        }
    }
}
