/*
 * A list view that tracks a checked state and paints its own Background with one of two brushes. A
 * pointer press on it sets IsChecked to true, and nothing here sets it back to false, so
 * unchecking has to come from outside through the property. All three properties share one change
 * callback, which recomputes Background whenever any of them changes.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.Resources;

internal class CheckableListView : ListView
{
    public CheckableListView()
    {
        PointerPressed += CheckableListView_PointerPressed;
    }

    public bool IsChecked
    {
        get { return (bool)GetValue(IsCheckedProperty); }
        set { SetValue(IsCheckedProperty, value); }
    }

    public SolidColorBrush CheckedBackground
    {
        get { return (SolidColorBrush)GetValue(CheckedBackgroundProperty); }
        set { SetValue(CheckedBackgroundProperty, value); }
    }

    public SolidColorBrush UncheckedBackground
    {
        get { return (SolidColorBrush)GetValue(UncheckedBackgroundProperty); }
        set { SetValue(UncheckedBackgroundProperty, value); }
    }

    public static readonly DependencyProperty IsCheckedProperty =
        DependencyProperty.Register("IsChecked", typeof(bool), typeof(CheckableListView), new PropertyMetadata(false, IsPropertyChanged));

    public static readonly DependencyProperty CheckedBackgroundProperty =
        DependencyProperty.Register("CheckedBackground", typeof(SolidColorBrush), typeof(CheckableListView), new PropertyMetadata(new SolidColorBrush(Microsoft.UI.Colors.Transparent), IsPropertyChanged));

    public static readonly DependencyProperty UncheckedBackgroundProperty =
        DependencyProperty.Register("UncheckedBackground", typeof(SolidColorBrush), typeof(CheckableListView), new PropertyMetadata(new SolidColorBrush(Microsoft.UI.Colors.Transparent), IsPropertyChanged));

    /// <summary>
    /// This runs only when a value actually changes, so while all three keep their defaults
    /// Background is left as it was set elsewhere. Assigning CheckedBackground while IsChecked is
    /// true repaints at once; while it is false, the brush is only stored for later.
    /// </summary>
    private static void IsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (e.Property == CheckableListView.IsCheckedProperty || e.Property == CheckableListView.CheckedBackgroundProperty || e.Property == CheckableListView.UncheckedBackgroundProperty)
        {
            var listView = (CheckableListView)d;
            listView.Background = listView.IsChecked ? listView.CheckedBackground : listView.UncheckedBackground;
        }
    }

    private void CheckableListView_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // Setting the property, rather than Background, routes the change through the callback; if
        // IsChecked is already true, no callback fires.
        IsChecked = true;
    }
}
