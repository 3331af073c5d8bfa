/*
 * Builds the sidebar's NavigationViewItems in code for capture, prompter and device entries. Each
 * item's DataContext is its entry, so the relative bindings from CreateBinding and
 * CreatePowerStateBinding resolve against that entry. A device item pairs an editable title with a
 * power button whose glyph, tooltip, automation name and icon opacity all follow
 * PowerState.IsPoweredOn through a converter that wraps a delegate. The button's command comes
 * from PowerState.TogglePowerCommand.
 */
#region

using System;
using CommunityToolkit.Mvvm.DependencyInjection;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.Icons;
using Obvoto.MFComponents;
using Obvoto.Studio.Common.Navigation;
using Obvoto.Studio.Services;
using Obvoto.Studio.Ui.Converters;
using Obvoto.Studio.ViewModels.Navigation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.System;

#endregion

namespace Obvoto.Studio.Views
{
    public sealed partial class MainView : IHasCustomTitleBar
    {
        #region Constructors

        public MainView()
        {
            InitializeComponent();
            // Assigned after InitializeComponent so the elements just created inherit ViewModel as
            // their binding source.
            DataContext = ViewModel;

            InitializeTitleBar();
        }

        #endregion

        #region Sidebar item templates

        private static NavigationViewItem CreateGameCaptureEntryItem(SidebarNavigationEntry entry)
        {
            return CreateSidebarEntryItem(entry, ObvotoIcons.GameCapture_Outlined_L);
        }

        private static NavigationViewItem CreatePrompterEntryItem(SidebarNavigationEntry entry)
        {
            return CreateSidebarEntryItem(entry, ObvotoIcons.Prompter_Outlined_L);
        }

        private static NavigationViewItem CreateSidebarEntryItem(SidebarNavigationEntry entry, string glyph)
        {
            // With a null entry, the ?. accesses give null Text and MenuItemsSource, so the item
            // shows no text and no children instead of throwing.
            var item = new NavigationViewItem
            {
                DataContext = entry,
                Icon = new FontIcon { Glyph = glyph },
                Content = new TextBlock { Text = entry?.Title },
                MenuItemsSource = entry?.ListedChildren
            };
            // TwoWay, so a click in the NavigationView writes back to the entry's IsSelected, and
            // a change made on the entry highlights the item.
            item.SetBinding(NavigationViewItemBase.IsSelectedProperty,
                CreateBinding(nameof(SidebarSelectableItem.IsSelected), BindingMode.TwoWay));

            return item;
        }

        private static NavigationViewItem CreateDeviceEntryItem(DeviceNavigationEntry entry)
        {
            var icon = new FontIcon { Glyph = ObvotoIcons.Prompter_Outlined_L };
            // The icon dims or brightens with the power state rather than staying fixed.
            icon.SetBinding(UIElement.OpacityProperty,
                CreatePowerStateBinding(isPoweredOn => PrompterPowerToggle.IconOpacity(isPoweredOn)));

            var title = new EditableTextBlock();
            // OneWay: text edited in the EditableTextBlock is not written back to the entry
            // through this binding.
            title.SetBinding(EditableTextBlock.TextProperty,
                CreateBinding(nameof(DeviceNavigationEntry.Title), BindingMode.OneWay));

            var powerGlyph = new FontIcon();
            powerGlyph.SetBinding(FontIcon.GlyphProperty,
                CreatePowerStateBinding(isPoweredOn => PrompterPowerToggle.ButtonGlyph(isPoweredOn)));

            var powerButton = new AppBarButton { Icon = powerGlyph };
            // The automation name and the tooltip use the same delegate, so screen readers
            // announce the same text the tooltip shows. Each binding gets its own converter
            // instance.
            powerButton.SetBinding(AutomationProperties.NameProperty,
                CreatePowerStateBinding(isPoweredOn => PrompterPowerToggle.ButtonToolTip(isPoweredOn)));
            powerButton.SetBinding(ToolTipService.ToolTipProperty,
                CreatePowerStateBinding(isPoweredOn => PrompterPowerToggle.ButtonToolTip(isPoweredOn)));
            // Nested path: the command is re-read whenever PowerState or its TogglePowerCommand
            // changes. While PowerState is null, the button has no command.
            powerButton.SetBinding(ButtonBase.CommandProperty,
                CreateBinding($"{nameof(DeviceNavigationEntry.PowerState)}.{nameof(INavigationPowerState.TogglePowerCommand)}", BindingMode.OneWay));

            var content = new Grid();
            // The first column takes the default star width for the title. The Auto column sizes
            // to the button, keeping it at the right edge.
            content.ColumnDefinitions.Add(new ColumnDefinition());
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetColumn(powerButton, 1);
            content.Children.Add(title);
            content.Children.Add(powerButton);

            var item = new NavigationViewItem
            {
                DataContext = entry,
                Icon = icon,
                Content = content,
                MenuItemsSource = entry?.ListedChildren
            };
            item.SetBinding(AutomationProperties.NameProperty,
                CreateBinding(nameof(DeviceNavigationEntry.Title), BindingMode.OneWay));
            // Lets the entry grey out and block the whole item, including its children.
            item.SetBinding(Control.IsEnabledProperty,
                CreateBinding(nameof(DeviceNavigationEntry.IsEnabled), BindingMode.OneWay));
            item.SetBinding(NavigationViewItemBase.IsSelectedProperty,
                CreateBinding(nameof(SidebarSelectableItem.IsSelected), BindingMode.TwoWay));

            return item;
        }

        private static Binding CreateBinding(string path, BindingMode mode)
        {
            return new Binding { Path = new PropertyPath(path), Mode = mode };
        }

        private static Binding CreatePowerStateBinding(Func<bool, object> convert)
        {
            // OneWay only, because PowerStateConverter cannot convert back.
            return new Binding
            {
                Path = new PropertyPath(
                    $"{nameof(DeviceNavigationEntry.PowerState)}.{nameof(INavigationPowerState.IsPoweredOn)}"),
                Mode = BindingMode.OneWay,
                Converter = new PowerStateConverter(convert)
            };
        }

        private sealed class PowerStateConverter : IValueConverter
        {
            private readonly Func<bool, object> _convert;

            public PowerStateConverter(Func<bool, object> convert)
            {
                _convert = convert;
            }

            public object Convert(object value, Type targetType, object parameter, string language)
            {
                // The pattern `value is true` turns null or any non-bool value into false. For
                // example, while PowerState is null, the item renders as powered off.
                return _convert(value is true);
            }

            public object ConvertBack(object value, Type targetType, object parameter, string language)
            {
                // Never called, because every binding that uses this converter is OneWay.
                throw new NotSupportedException();
            }
        }

        #endregion
    }
}
