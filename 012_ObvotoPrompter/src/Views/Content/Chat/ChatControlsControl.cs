/*
 * A user control that exposes its view model as a dependency property and, when a hint text block
 * loads, fills that block from one localized string. It splits the string at numbered
 * placeholders, keeps the literal text as plain runs and turns each placeholder into a hyperlink
 * to an emote service site with a localized label.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Content.Chat
{
    public sealed partial class ChatControlsControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// The view model defaults to null until it is set or bound.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(ChatControlsViewModel), typeof(ChatControlsControl), new PropertyMetadata(null));

        /// <summary>
        /// Viewmodel for accessing the various settings for the control.
        /// </summary>
        public ChatControlsViewModel ViewModel
        {
            get => (ChatControlsViewModel)GetValue(ViewModelProperty);
            set => SetValue(ViewModelProperty, value);
        }

        public ChatControlsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A placeholder digit indexes this array, so the digits zero to two match its three
        /// entries in order.
        /// </summary>
        private static readonly (string Key, Uri SiteUri)[] _emoteServiceSites =
        [
            ("PrompterAppearance_Chat_SevenTv", new Uri("https://7tv.app/")),
            ("PrompterAppearance_Chat_Bttv", new Uri("https://betterttv.com/")),
            ("PrompterAppearance_Chat_Ffz", new Uri("https://www.frankerfacez.com/"))
        ];

        /// <summary>
        /// Maps true to Collapsed and false to Visible.
        /// </summary>
        public static Visibility CollapsedIf(bool value) => value ? Visibility.Collapsed : Visibility.Visible;

        private void EmoteServicesHint_Loaded(object sender, RoutedEventArgs e)
        {
            var hintTextBlock = (TextBlock)sender;
            // Clears existing inlines so that a repeated Loaded event does not add the hint twice.
            hintTextBlock.Inlines.Clear();
            // Regex.Split also returns the captured digit, so "A {0} b" yields "A ", "0" and " b".
            var parts = EmoteServicePlaceholder().Split(LocalizedString.Get("PrompterAppearance_Chat_EmoteServicesHint"));

            // Alternate literal text and link placeholders.
            for (var i = 0; i < parts.Length; i++)
            {
                // Even indices hold literal text, and empty pieces from adjacent placeholders are
                // skipped.
                if (i % 2 == 0)
                {
                    if (parts[i].Length > 0)
                    {
                        hintTextBlock.Inlines.Add(new Microsoft.UI.Xaml.Documents.Run { Text = parts[i] });
                    }
                }
                else
                {
                    // The odd part is a single captured digit.
                    var (key, siteUri) = _emoteServiceSites[int.Parse(parts[i], CultureInfo.InvariantCulture)];
                    var hyperlink = new Microsoft.UI.Xaml.Documents.Hyperlink
                    {
                        NavigateUri = siteUri
                    };
                    hyperlink.Inlines.Add(new Microsoft.UI.Xaml.Documents.Run { Text = LocalizedString.Get(key) });
                    hintTextBlock.Inlines.Add(hyperlink);
                }
            }
        }

        /// <summary>
        /// Only the placeholders {0}, {1} and {2} match.
        /// </summary>
        [global::System.Text.RegularExpressions.GeneratedRegex(@"\{([0-2])\}")]
        private static partial global::System.Text.RegularExpressions.Regex EmoteServicePlaceholder();
    }
}
