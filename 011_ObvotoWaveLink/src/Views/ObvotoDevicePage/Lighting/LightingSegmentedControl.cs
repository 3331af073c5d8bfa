/*
 * Builds, in code, a vertical stack holding a single-selection segmented control above a wrapping
 * hint text. SelectedItem is a dependency property kept in step with the inner control in both
 * directions: a value set from outside is pushed into the segments, and a selection made by the
 * user is written back into the property.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage.Lighting;

/// <summary>
/// One lighting setting: its choices as segments, one always selected, with the setting's hint under them when
/// it has one.
/// </summary>
internal sealed partial class LightingSegmentedControl : UserControl
{
    /// <summary>
    /// The callback forwards each new value to the inner control, so a binding that sets
    /// SelectedItem moves the highlighted segment.
    /// </summary>
    public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
        nameof(SelectedItem), typeof(object), typeof(LightingSegmentedControl),
        new PropertyMetadata(null, (d, e) => ((LightingSegmentedControl)d)._segmented.SelectedItem = e.NewValue));

    private readonly SegmentedEx _segmented = new() { ForceSingleSelection = true };
    private readonly TextBlock _hint = new() { TextWrapping = TextWrapping.Wrap, Visibility = Visibility.Collapsed };

    public LightingSegmentedControl()
    {
        // Writes the user's choice back into the dependency property so that bindings on
        // SelectedItem see it.
        _segmented.SelectionChanged += (_, _) => SelectedItem = _segmented.SelectedItem;
        Content = new StackPanel { Children = { _segmented, _hint } };
    }

    public object ItemsSource { get => _segmented.ItemsSource; set => _segmented.ItemsSource = value; }

    public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }

    public string Hint
    {
        get => _hint.Text;
        set
        {
            _hint.Text = value;
            // A null or empty hint collapses the text block, so it takes no space under the
            // segments.
            _hint.Visibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
