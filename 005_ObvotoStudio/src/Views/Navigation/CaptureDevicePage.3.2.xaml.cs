/*
 * Builds WinUI controls in code for the capture device page: lists bound to a category's sections
 * or settings, a category title and a notification bar. Each builder sets its view model as
 * DataContext, so the relative binding paths resolve against that object. Converters are looked up
 * by key, first in the page's resources and then in the application's.
 */
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;
using Obvoto.Studio.Ui.Converters;
using Obvoto.Studio.ViewModels.Settings;
using Obvoto.Studio.ViewModels.Settings.Recording;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Views.Navigation;

/// <summary>
/// Details page for configuring a capture device's settings.
/// </summary>
internal sealed partial class CaptureDevicePage : Page
{
    private ItemsControl CreateRecordingSectionsList(RecordingSettingCategoryViewModel category)
    {
        var list = new ItemsControl { DataContext = category };
        list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding
        {
            Path = new PropertyPath(nameof(RecordingSettingCategoryViewModel.Sections)),
            Mode = BindingMode.OneWay,
        });
        // Visibility follows IsLoading through the converter stored under this key, and OneWay
        // mode keeps it updated as loading state changes.
        list.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath(nameof(RecordingSettingCategoryViewModel.IsLoading)),
            Mode = BindingMode.OneWay,
            Converter = LookupConverter("BoolToCollapsedConverter"),
        });
        return list;
    }

    private ItemsControl CreateCaptureSettingsList(CaptureSettingCategoryViewModel category)
    {
        var list = new ItemsControl { DataContext = category };
        list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding
        {
            Path = new PropertyPath(nameof(CaptureSettingCategoryViewModel.Settings)),
            Mode = BindingMode.OneWay,
        });
        list.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath(nameof(CaptureSettingCategoryViewModel.IsLoading)),
            Mode = BindingMode.OneWay,
            Converter = LookupConverter("BoolToCollapsedConverter"),
        });
        return list;
    }

    private TextBlock CreateCaptureCategoryTitle(CaptureSettingCategoryViewModel category)
    {
        var title = new TextBlock { DataContext = category };
        // The title is converted once here rather than bound, so a null category leaves Text empty
        // and later category changes don't refresh it.
        if (category != null)
        {
            title.Text = (string)LookupConverter("CaptureSettingCategoryTitleConverter")
                .Convert(category, typeof(string), null, null);
        }

        return title;
    }

    private static InfoBar CreateNotificationBar(NotificationViewModel notification)
    {
        var infoBar = new InfoBar { DataContext = notification };
        // Title and icon are set once from the current values; a null notification leaves both
        // unset.
        if (notification != null)
        {
            infoBar.Title = NotificationTitleConverter.Convert(notification.Name);
            infoBar.IconSource = CommonIconSourceConverter.Convert(notification.Severity, false);
        }

        // The three action buttons are added with no content or handlers.
        var actions = new StackPanel();
        actions.Children.Add(new Button());
        actions.Children.Add(new HyperlinkButton());
        actions.Children.Add(new Button());
        infoBar.Content = actions;
        return infoBar;
    }

    private IValueConverter LookupConverter(string key)
    {
        // A page-level entry shadows an application-level one with the same key; the cast throws
        // if the resource isn't an IValueConverter.
        return (IValueConverter)(Resources.ContainsKey(key)
            ? Resources[key]
            : Application.Current.Resources[key]);
    }
}
