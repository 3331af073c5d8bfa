/*
 * Fills template controls from camera format view models and pushes the list's selection back to
 * the view model through a property-changed callback. A weak table remembers each list's callback
 * token, so binding the same list again first removes the earlier callback. Format options show
 * only their display name.
 */
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.Studio.Ui.Converters;
using Obvoto.Studio.ViewModels.Settings.Format;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using System.Runtime.CompilerServices;

namespace Obvoto.Studio.Ui
{
    public partial class CommonDataTemplates
    {
        /// <summary>
        /// Holds each list's boxed callback token; the weak key lets an entry go away once its list
        /// is collected.
        /// </summary>
        private static readonly ConditionalWeakTable<GroupedListView, object> formatListCallbackTokens = new ConditionalWeakTable<GroupedListView, object>();
        // Camera format setting: a setting row, a notice when another app holds the camera,
        // and a drop-down with the list of formats to choose from.
        private static void BindCameraFormatSetting(
            CameraFormatSettingViewModel viewModel,
            DeviceSetting setting,
            InfoBar videoInUseInfo,
            DropDownButton formatButton,
            GroupedListView formatList)
        {
            // Without this step, a list bound again would still write its selections into the
            // previous view model.
            if (formatListCallbackTokens.TryGetValue(formatList, out var oldToken))
            {
                formatList.UnregisterPropertyChangedCallback(Selector.SelectedItemProperty, (long)oldToken);
                formatListCallbackTokens.Remove(formatList);
            }

            // A null view model leaves the list with no callback, and the controls keep their
            // current values.
            if (viewModel is null)
            {
                return;
            }

            setting.IsSettingEnabled = viewModel.IsFormatSelectionEnabled;
            formatButton.IsEnabled = viewModel.IsFormatSelectionEnabled;

            videoInUseInfo.Visibility = viewModel.IsVideoInUseByOtherApp ? Visibility.Visible : Visibility.Collapsed;
            videoInUseInfo.IsOpen = viewModel.IsVideoInUseByOtherApp;

            formatButton.Content = viewModel.SelectedOption;
            // This is set before the callback is registered, so the initial selection is not
            // written back into the view model.
            formatList.SelectedItem = viewModel.SelectedOption;
            formatList.ItemSource = viewModel.Options;

            videoInUseInfo.Title = Converter.GetVideoInUseTitle(viewModel.AppUsingVideoDevice);
            videoInUseInfo.Message = Converter.GetVideoInUseMessage(viewModel.AppUsingVideoDevice, viewModel.VideoDeviceName, viewModel.OtherAppFormat);

            // The chosen format flows back to the view model.
            long token = formatList.RegisterPropertyChangedCallback(Selector.SelectedItemProperty, (sender, property) =>
            {
                // A null selection is stored as a null option.
                viewModel.SelectedOption = (CameraFormatOption)formatList.SelectedItem;
            });
            // AddOrUpdate replaces any token still stored for this list.
            formatListCallbackTokens.AddOrUpdate(formatList, token);
        }

        // Format option, both in the drop-down and in the list: shows the option's display name.
        private static void BindCameraFormatOption(CameraFormatOption option, TextBlock displayName)
        {
            // A null option leaves the text unchanged.
            if (option is not null)
            {
                displayName.Text = option.DisplayName;
            }
        }
    }
}
