/*
 * Builds in code, without a template, one row of the soundboard channel option list from a
 * SoundboardChannelOptionViewModel. The row is a Grid that holds a header TextBlock and a
 * clickable Button, and the option's IsHeader flag sets the visibility of both. The button's
 * content is a three-column grid with a checkmark, a name and description stack, and a channel
 * icon area. Option values are copied into the controls once at build time, and afterwards only
 * the checkmark follows IsSelected.
 */
using CommunityToolkit.WinUI.Controls;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.Views.Resources;
using Obvoto.WaveLink.Views.Soundboard;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System.ComponentModel;
// ReSharper disable UnusedMemberInSuper.Global

namespace Obvoto.WaveLink.Views.Navigation
{
    internal sealed partial class NavigationPageSoundboard : Page
    {
        // Item layout of the soundboard channel option list
        private FrameworkElement CreateChannelOptionItem(SoundboardChannelOptionViewModel option)
        {
            var root = new Grid();
            if (option == null)
            {
                // A null option still yields an empty Grid, so the caller always gets a non-null
                // element to place in the list.
                return root;
            }

            var header = new TextBlock
            {
                Text = ChannelOptionHeader(option.Kind),
                Visibility = option.IsHeader ? Visibility.Visible : Visibility.Collapsed
            };
            root.Children.Add(header);

            // The name is computed once and reused for the visible label and the automation name,
            // so screen readers announce the same text that is shown.
            string optionName = ChannelOptionName(option.Kind, option.Name);

            // The option itself is stored as CommandParameter, so it travels with the button into
            // OnChannelOptionClick.
            var button = new Button
            {
                Visibility = VisibleWhenFalse(option.IsHeader),
                IsEnabled = option.IsEnabled,
                CommandParameter = option,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch
            };
            button.Click += OnChannelOptionClick;
            AutomationProperties.SetName(button, optionName);

            // Auto, star, auto columns make the middle text column take all width left over
            // between the checkmark and the icon.
            var content = new Grid { ColumnSpacing = 8 };
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var checkmark = new FontIcon
            {
                Glyph = global::Obvoto.Icons.ObvotoIcons.Checkmark_Outlined_M,
                Visibility = option.IsSelected ? Visibility.Visible : Visibility.Collapsed
            };
            Grid.SetColumn(checkmark, 0);
            content.Children.Add(checkmark);

            var texts = new StackPanel();
            texts.Children.Add(new TextBlock { Text = optionName });
            texts.Children.Add(new TextBlock
            {
                Text = ChannelOptionDescription(option.Kind, option.InputId),
                Visibility = ChannelOptionDescriptionVisibility(option.Kind, option.ShowDescription)
            });
            Grid.SetColumn(texts, 1);
            content.Children.Add(texts);

            var iconHost = new Grid();
            // The add glyph and InputChannelIcon share one cell and overlap; the add glyph's
            // visibility comes from HasChannelIcon.
            iconHost.Children.Add(new FontIcon
            {
                Glyph = global::Obvoto.Icons.ObvotoIcons.Add_Outlined_M,
                Visibility = VisibleWhenFalse(option.HasChannelIcon)
            });
            iconHost.Children.Add(new InputChannelIcon
            {
                InputChannels = option.InputChannels,
                SelectedIcon = option.SelectedIcon
            });
            // The Viewbox scales the stacked icons to fit the auto-width last column.
            var viewbox = new Viewbox { Child = iconHost };
            Grid.SetColumn(viewbox, 2);
            content.Children.Add(viewbox);

            button.Content = content;
            root.Children.Add(button);

            if (option is INotifyPropertyChanged notifier)
            {
                // Only IsSelected changes are reflected; later changes to name, enabled state or
                // icons do not update this row.
                notifier.PropertyChanged += (sender, args) =>
                {
                    if (args.PropertyName == nameof(SoundboardChannelOptionViewModel.IsSelected))
                    {
                        checkmark.Visibility = option.IsSelected ? Visibility.Visible : Visibility.Collapsed;
                    }
                };
            }

            return root;
        }
    }
}
