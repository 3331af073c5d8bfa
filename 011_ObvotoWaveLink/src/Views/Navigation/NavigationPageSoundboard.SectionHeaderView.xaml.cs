/*
 * Builds the controls for one sound section's header in code and keeps them matched to a
 * SoundboardSectionViewModel. The constructor creates and arranges the controls, subscribes to the
 * view model's PropertyChanged, then fills every control once. Each later change refreshes only
 * the controls tied to the changed property. A rename box is added to and removed from the panel
 * as renaming starts and ends, and its text is pushed back into the view model. Detach must be
 * called when the header is dropped so the view model stops calling into it.
 */
using System.ComponentModel;
using Obvoto.Icons;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Navigation;

/// <summary>
/// Describes the sound pad bank navigation page.
/// </summary>
internal sealed partial class NavigationPageSoundboard : Page
{
    /// <summary>
    /// Header of a sound section: rename box, shuffle button, move menu, drag handle,
    /// sound count and drop spot label, kept in sync with its section.
    /// </summary>
    private sealed class SectionHeaderView
    {
        private readonly SoundboardSectionViewModel _section;
        private readonly TextBlock _nameText;
        private readonly Button _shuffleButton;
        private readonly MenuFlyoutItem _moveUpItem;
        private readonly MenuFlyoutItem _moveDownItem;
        private readonly FontIcon _dragHandleIcon;
        private readonly TextBlock _countText;
        private readonly TextBlock _dropSpotLabelText;
        /// <summary>
        /// Null whenever the section is not being renamed; only UpdateRenameBox creates or clears
        /// it.
        /// </summary>
        private TextBox? _renameBox;

        public SectionHeaderView(SoundboardSectionViewModel section)
        {
            _section = section;

            _nameText = new TextBlock();
            _shuffleButton = new Button
            {
                Content = new FontIcon { Glyph = ObvotoIcons.Shuffle_Outlined_L }
            };

            _moveUpItem = new MenuFlyoutItem();
            _moveDownItem = new MenuFlyoutItem();
            var moreFlyout = new MenuFlyout();
            moreFlyout.Items.Add(_moveUpItem);
            moreFlyout.Items.Add(_moveDownItem);
            var moreButton = new Button
            {
                Content = new FontIcon { Glyph = ObvotoIcons.More_Outlined_M },
                Flyout = moreFlyout
            };

            _dragHandleIcon = new FontIcon { Glyph = ObvotoIcons.Drag_Outlined_M };
            _countText = new TextBlock();

            _dropSpotLabelText = new TextBlock();
            var dropSpot = new StackPanel { Orientation = Orientation.Horizontal };
            dropSpot.Children.Add(new FontIcon { Glyph = ObvotoIcons.Drag_Outlined_M });
            dropSpot.Children.Add(_dropSpotLabelText);

            // The child order matters later, because the rename box is inserted by looking up the
            // index of the name text.
            Root = new StackPanel { DataContext = section };
            Root.Children.Add(_dragHandleIcon);
            Root.Children.Add(_nameText);
            Root.Children.Add(_countText);
            Root.Children.Add(_shuffleButton);
            Root.Children.Add(moreButton);
            Root.Children.Add(dropSpot);

            // Subscribing before the full refresh means a change made after construction is never
            // missed.
            section.PropertyChanged += OnSectionPropertyChanged;
            Update(null);
        }

        public StackPanel Root { get; }

        /// <summary>
        /// Without this, the view model's event keeps a reference to the header and keeps updating
        /// controls that may no longer be shown.
        /// </summary>
        public void Detach() =>
            _section.PropertyChanged -= OnSectionPropertyChanged;

        private void OnSectionPropertyChanged(object? sender, PropertyChangedEventArgs e) =>
            Update(e.PropertyName);

        private void Update(string? propertyName)
        {
            // A null or empty property name refreshes every control, which is how the
            // constructor's Update(null) fills the header.
            var all = string.IsNullOrEmpty(propertyName);

            if (all || propertyName == nameof(SoundboardSectionViewModel.Name))
            {
                _nameText.Text = _section.Name;
            }

            if (all || propertyName == nameof(SoundboardSectionViewModel.IsRenaming))
            {
                _nameText.Visibility = VisibleWhenFalse(_section.IsRenaming);
                // Runs in the same branch as the name text's visibility so the rename box appears
                // and disappears together with that change.
                UpdateRenameBox();
            }

            if (all || propertyName == nameof(SoundboardSectionViewModel.EditName))
            {
                // The box exists only while renaming, so an EditName change at any other time
                // leaves the header unchanged.
                if (_renameBox is not null)
                {
                    _renameBox.Text = _section.EditName;
                }
            }

            if (all || propertyName == nameof(SoundboardSectionViewModel.CanShuffle))
            {
                _shuffleButton.IsEnabled = _section.CanShuffle;
                ToolTipService.SetToolTip(_shuffleButton, ShuffleTooltip(_section.Name, _section.IsUncategorised, _section.IsAllSounds, _section.CanShuffle));
                AutomationProperties.SetHelpText(_shuffleButton, ShuffleHelpText(_section.CanShuffle));
            }

            // Handle visibility depends on two properties, so a change to either one recomputes
            // it.
            if (all
                || propertyName == nameof(SoundboardSectionViewModel.IsHovered)
                || propertyName == nameof(SoundboardSectionViewModel.CanReorder))
            {
                _dragHandleIcon.Visibility = HandleVisibility(_section.IsHovered, _section.CanReorder);
            }

            if (all || propertyName == nameof(SoundboardSectionViewModel.CanMoveUp))
            {
                _moveUpItem.IsEnabled = _section.CanMoveUp;
            }

            if (all || propertyName == nameof(SoundboardSectionViewModel.CanMoveDown))
            {
                _moveDownItem.IsEnabled = _section.CanMoveDown;
            }

            if (all || propertyName == nameof(SoundboardSectionViewModel.Count))
            {
                // The count is shown as plain digits, for example 12 becomes "12".
                _countText.Text = _section.Count.ToString();
            }

            if (all || propertyName == nameof(SoundboardSectionViewModel.DropSpotLabel))
            {
                _dropSpotLabelText.Text = _section.DropSpotLabel;
            }
        }

        /// <summary>The rename box only exists while the section is being renamed.</summary>
        private void UpdateRenameBox()
        {
            if (_section.IsRenaming)
            {
                // The null check means repeated IsRenaming notifications add only one box.
                if (_renameBox is null)
                {
                    // The box starts with the current EditName, so text the view model already
                    // holds is shown at once.
                    var box = new TextBox { Name = "RenameBox", Text = _section.EditName };
                    // Every text edit in the box is written straight into EditName, which carries
                    // the typed name back to the view model.
                    box.RegisterPropertyChangedCallback(TextBox.TextProperty,
                        (_, _) => _section.EditName = box.Text);
                    // Inserting at the name text's index places the box just before it: if the
                    // name text sits at index 1, the box takes index 1 and the name text moves to
                    // 2.
                    Root.Children.Insert(Root.Children.IndexOf(_nameText), box);
                    _renameBox = box;
                }
                return;
            }

            // Leaving rename mode removes the box and clears the field, so the next rename builds
            // a fresh box.
            if (_renameBox is not null)
            {
                Root.Children.Remove(_renameBox);
                _renameBox = null;
            }
        }
    }
}
