/*
 * Hosts an emoji picker whose data and selection live on a view model built from the app's emoji
 * catalog service, while the control keeps only the search box text and scroll position. Opening
 * clears and focuses the search, loads the catalog, scrolls to the top and selects the first tab.
 * Clicking a tab scrolls the section list to that tab's section. Scrolling by hand works the other
 * way and marks the last section whose top has been reached as active. A flag set before each
 * programmatic scroll stops that scroll from feeding back into tab selection.
 */
using System;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace Obvoto.WaveLink.Views.Soundboard
{
    /// <summary>
    /// Tabbed, searchable emoji grid. Holds only view state (search box, programmatic scrolling);
    /// data and selection live on <see cref="EmojiPickerViewModel"/>.
    /// </summary>
    internal sealed partial class EmojiPickerView : UserControl
    {
        /// <summary>
        /// The change callback copies each new value into the view model, and a value that is not a
        /// string arrives there as null.
        /// </summary>
        public static readonly DependencyProperty CurrentEmojiProperty = DependencyProperty.Register(
            name: "CurrentEmoji",
            propertyType: typeof(string),
            ownerType: typeof(EmojiPickerView),
            typeMetadata: new PropertyMetadata(null, (d, e) => ((EmojiPickerView)d).ViewModel.CurrentEmoji = e.NewValue as string));

        public static readonly DependencyProperty ShowUploadButtonProperty = DependencyProperty.Register(
            name: "ShowUploadButton",
            propertyType: typeof(bool),
            ownerType: typeof(EmojiPickerView),
            typeMetadata: new PropertyMetadata(false));

        /// <summary>
        /// Set just before ChangeView in ScrollToSection. OnScrollViewChanged keeps it true through
        /// intermediate events and clears it on the final one, so a tab-driven scroll does not
        /// re-pick the active section on the way.
        /// </summary>
        private bool _scrollingProgrammatically;

        public EmojiPickerView()
        {
            ViewModel = new EmojiPickerViewModel(App.Current.Services.GetRequiredService<IEmojiCatalog>());
            ViewModel.EmojiPicked += (_, emoji) => EmojiPicked?.Invoke(this, emoji);
            // Attach and Detach follow Loaded and Unloaded, so the view model is only hooked up
            // while the control is in the visual tree.
            Loaded += (_, _) => ViewModel.Attach();
            Unloaded += (_, _) => ViewModel.Detach();
            InitializeComponent();
        }

        public event EventHandler<string> EmojiPicked;

        public event EventHandler UploadImageRequested;

        public string CurrentEmoji
        {
            get => (string)GetValue(CurrentEmojiProperty);
            set => SetValue(CurrentEmojiProperty, value);
        }

        public bool ShowUploadButton
        {
            get => (bool)GetValue(ShowUploadButtonProperty);
            set => SetValue(ShowUploadButtonProperty, value);
        }

        internal EmojiPickerViewModel ViewModel { get; }

        public async Task OpenAsync()
        {
            SearchBox.Text = string.Empty;
            SearchBox.Focus(FocusState.Programmatic);
            // The scroll reset and first-tab selection wait for the load, and ActiveTab is left
            // unchanged when the catalog yields no tabs.
            await ViewModel.LoadAsync();
            SectionScroll.ChangeView(null, 0d, null, true);
            if (ViewModel.Tabs.Count > 0)
            {
                ViewModel.ActiveTab = ViewModel.Tabs[0];
            }
        }

        internal static double TabOpacity(bool isActive)
        {
            return isActive ? 1d : 0.55;
        }

        /// <summary>
        /// The resource key is built from the enum member name, so a group named Smileys gives
        /// "Soundboard_Emoji_Group_Smileys". Recent sections and a null group both get the recently
        /// used title.
        /// </summary>
        internal static string SectionTitle(EmojiGroup? group, bool isRecent)
        {
            if (!isRecent && group.HasValue)
            {
                return LocalizedString.Get("Soundboard_Emoji_Group_" + group.Value.ToString());
            }

            return LocalizedString.Get("Soundboard_Emoji_RecentlyUsed");
        }

        internal static string NoResultsText(string query)
        {
            // A null query is formatted as an empty string.
            return LocalizedString.GetFormatted("Soundboard_Emoji_NoResults", query ?? string.Empty);
        }

        private void OnSearchTextChanged(object sender, TextChangedEventArgs e)
        {
            ViewModel.SearchText = SearchBox.Text;
            // Each keystroke changes the result list, so the view jumps back to the top.
            SectionScroll.ChangeView(null, 0d, null, true);
        }

        private void OnEmojiClick(object sender, RoutedEventArgs e)
        {
            if (sender is Button { Tag: EmojiItemViewModel item })
            {
                ViewModel.Pick(item.Emoji);
            }
        }

        private void OnTabClick(object sender, RoutedEventArgs e)
        {
            if (sender is not Button { Tag: EmojiTabViewModel tab })
            {
                return;
            }

            // Read before ActivateTab, so the branch reflects whether a search was active when the
            // tab was clicked.
            bool wasSearching = ViewModel.IsSearching;
            ViewModel.ActivateTab(tab);
            if (wasSearching)
            {
                SearchBox.Text = string.Empty;
                // Clearing the text runs OnSearchTextChanged and resets the sections, so the
                // scroll is queued to run afterwards rather than against the old list.
                DispatcherQueue.TryEnqueue(() => ScrollToSection(tab));
                return;
            }

            ScrollToSection(tab);
        }

        private void ScrollToSection(EmojiTabViewModel tab)
        {
            EmojiSectionViewModel section = ViewModel.SectionFor(tab);
            if (section == null)
            {
                return;
            }

            int index = ViewModel.Sections.IndexOf(section);
            // ContainerFromIndex gives no element for an item that has no container yet, and then
            // no scroll happens.
            if (SectionList.ContainerFromIndex(index) is not FrameworkElement container)
            {
                return;
            }

            double offset = container.TransformToVisual(SectionList).TransformPoint(new Point(0, 0)).Y;
            _scrollingProgrammatically = true;
            SectionScroll.ChangeView(null, offset, null, true);
        }

        private void OnScrollViewChanged(object sender, ScrollViewerViewChangedEventArgs e)
        {
            if (_scrollingProgrammatically)
            {
                _scrollingProgrammatically = e.IsIntermediate;
                return;
            }

            if (ViewModel.IsSearching || ViewModel.Sections.Count == 0)
            {
                return;
            }

            // Allows one pixel of slack, so with VerticalOffset at 240 a section whose top is at
            // 240.6 still counts as reached.
            double threshold = SectionScroll.VerticalOffset + 1d;
            EmojiSectionViewModel current = null;
            // Sections without a container are skipped. The loop stops at the first section whose
            // top is below the threshold, so current ends as the last section that has been
            // reached.
            for (int i = 0; i < ViewModel.Sections.Count; i++)
            {
                if (SectionList.ContainerFromIndex(i) is not FrameworkElement container)
                {
                    continue;
                }

                if (!(container.TransformToVisual(SectionList).TransformPoint(new Point(0, 0)).Y <= threshold))
                {
                    break;
                }

                current = ViewModel.Sections[i];
            }

            if (current != null)
            {
                ViewModel.SetActiveSection(current);
            }
        }

        private void OnUploadImageClick(object sender, RoutedEventArgs e)
        {
            UploadImageRequested?.Invoke(this, EventArgs.Empty);
        }
    }
}
