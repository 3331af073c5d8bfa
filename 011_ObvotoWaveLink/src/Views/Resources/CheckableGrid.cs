/*
 * A Grid that acts as a toggle. A pointer press flips IsChecked, or only ever sets it when
 * BlockDirectUncheck is true. The shared IsPropertyChanged callback repaints Background with the
 * checked or unchecked brush, but only when UpdateBackgroundOnPointerPressed is enabled. Pointer
 * enter and exit handlers swap in HoverBackground and then restore the state brush when
 * UpdateBackgroundOnHover is enabled. Because hover and check state both write the same
 * Background, whichever event runs last decides the visible brush.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.Resources
{
    internal class CheckableGrid : Grid
    {
        /// <summary>
        /// Only changes reach the callback, so an untouched grid keeps the constructor's
        /// transparent background instead of UncheckedBackground.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(nameof(IsChecked), typeof(bool), typeof(CheckableGrid), new PropertyMetadata(false, IsPropertyChanged));
        public static readonly DependencyProperty BlockDirectUncheckProperty = DependencyProperty.Register(nameof(BlockDirectUncheck), typeof(bool), typeof(CheckableGrid), new PropertyMetadata(false));

        /// <summary>
        /// This flag has no change callback, so switching it on repaints nothing until IsChecked or
        /// one of the two brushes changes.
        /// </summary>
        public static readonly DependencyProperty UpdateBackgroundOnPointerPressedProperty = DependencyProperty.Register(nameof(UpdateBackgroundOnPointerPressed), typeof(bool), typeof(CheckableGrid), new PropertyMetadata(false));
        /// <summary>
        /// The default brush in metadata is one instance shared by every CheckableGrid that does
        /// not set its own.
        /// </summary>
        public static readonly DependencyProperty CheckedBackgroundProperty = DependencyProperty.Register(nameof(CheckedBackground), typeof(SolidColorBrush), typeof(CheckableGrid), new PropertyMetadata(new SolidColorBrush(Colors.Transparent), IsPropertyChanged));
        public static readonly DependencyProperty UncheckedBackgroundProperty = DependencyProperty.Register(nameof(UncheckedBackground), typeof(SolidColorBrush), typeof(CheckableGrid), new PropertyMetadata(new SolidColorBrush(Colors.Transparent), IsPropertyChanged));

        public static readonly DependencyProperty UpdateBackgroundOnHoverProperty = DependencyProperty.Register(nameof(UpdateBackgroundOnHover), typeof(bool), typeof(CheckableGrid), new PropertyMetadata(false));
        public static readonly DependencyProperty HoverBackgroundProperty = DependencyProperty.Register(nameof(HoverBackground), typeof(SolidColorBrush), typeof(CheckableGrid), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public CheckableGrid()
        {
            // A non-null background makes the whole grid area hit-testable, so presses and hover
            // register on empty space too.
            this.Background = new SolidColorBrush(Colors.Transparent);
            this.PointerPressed += CheckableGrid_PointerPressed;
            this.PointerEntered += CheckableGrid_PointerEntered;
            this.PointerExited += CheckableGrid_PointerExited;
        }

        public bool IsChecked
        {
            get => (bool)this.GetValue(IsCheckedProperty);
            set => this.SetValue(IsCheckedProperty, value);
        }

        public bool BlockDirectUncheck
        {
            get => (bool)this.GetValue(BlockDirectUncheckProperty);
            set => this.SetValue(BlockDirectUncheckProperty, value);
        }

        public bool UpdateBackgroundOnPointerPressed
        {
            get => (bool)this.GetValue(UpdateBackgroundOnPointerPressedProperty);
            set => this.SetValue(UpdateBackgroundOnPointerPressedProperty, value);
        }

        public SolidColorBrush CheckedBackground
        {
            get => (SolidColorBrush)this.GetValue(CheckedBackgroundProperty);
            set => this.SetValue(CheckedBackgroundProperty, value);
        }

        public SolidColorBrush UncheckedBackground
        {
            get => (SolidColorBrush)this.GetValue(UncheckedBackgroundProperty);
            set => this.SetValue(UncheckedBackgroundProperty, value);
        }


        public bool UpdateBackgroundOnHover
        {
            get => (bool)this.GetValue(UpdateBackgroundOnHoverProperty);
            set => this.SetValue(UpdateBackgroundOnHoverProperty, value);
        }

        public SolidColorBrush HoverBackground
        {
            get => (SolidColorBrush)this.GetValue(HoverBackgroundProperty);
            set => this.SetValue(HoverBackgroundProperty, value);
        }

        static void IsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The same callback is attached to three properties, so this check limits the repaint
            // to those that affect the state brush.
            if (e.Property == IsCheckedProperty || e.Property == CheckedBackgroundProperty || e.Property == UncheckedBackgroundProperty)
            {
                CheckableGrid grid = (CheckableGrid)d;
                if (grid.UpdateBackgroundOnPointerPressed)
                {
                    // If IsChecked changes while the pointer is over the grid, this replaces
                    // HoverBackground until the next enter event.
                    grid.Background = grid.IsChecked ? grid.CheckedBackground : grid.UncheckedBackground;
                }
            }
        }

        private void CheckableGrid_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // With BlockDirectUncheck true the result is always true: a checked grid stays
            // checked, and assigning the same value raises no change callback. With it false the
            // value toggles, so false becomes true and true becomes false.
            IsChecked = BlockDirectUncheck || !IsChecked;
        }

        private void CheckableGrid_PointerEntered(object sender, PointerRoutedEventArgs e)
        {
            if (UpdateBackgroundOnHover)
            {
                Background = HoverBackground;
            }
        }

        private void CheckableGrid_PointerExited(object sender, PointerRoutedEventArgs e)
        {
            if (UpdateBackgroundOnHover)
            {
                // On exit the background returns to the checked or unchecked brush when
                // UpdateBackgroundOnPointerPressed is set; otherwise it becomes transparent.
                Background = UpdateBackgroundOnPointerPressed ? (IsChecked ? CheckedBackground : UncheckedBackground) : new SolidColorBrush(Colors.Transparent);
            }
        }
    }
}
