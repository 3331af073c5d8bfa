// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): a control that selects
// a range (RangeStart to RangeEnd) between Minimum and Maximum; its template draws the two thumbs.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Controls;

public partial class RangeSelector : Control
{
    /// <summary>
    /// No DefaultStyleKey is set and no template parts are read, so, unlike the toolkit control,
    /// this one brings no template of its own and answers no drag; StepFrequency is stored but
    /// never applied to a value.
    /// </summary>
    public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
        nameof(Minimum), typeof(double), typeof(RangeSelector), new PropertyMetadata(0d, OnRangeChanged));

    public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
        nameof(Maximum), typeof(double), typeof(RangeSelector), new PropertyMetadata(1d, OnRangeChanged));

    public static readonly DependencyProperty RangeStartProperty = DependencyProperty.Register(
        nameof(RangeStart), typeof(double), typeof(RangeSelector), new PropertyMetadata(0d, OnRangeChanged));

    public static readonly DependencyProperty RangeEndProperty = DependencyProperty.Register(
        nameof(RangeEnd), typeof(double), typeof(RangeSelector), new PropertyMetadata(1d, OnRangeChanged));

    public static readonly DependencyProperty StepFrequencyProperty = DependencyProperty.Register(
        nameof(StepFrequency), typeof(double), typeof(RangeSelector), new PropertyMetadata(1d));

    public double Minimum { get => (double)GetValue(MinimumProperty); set => SetValue(MinimumProperty, value); }

    public double Maximum { get => (double)GetValue(MaximumProperty); set => SetValue(MaximumProperty, value); }

    public double RangeStart { get => (double)GetValue(RangeStartProperty); set => SetValue(RangeStartProperty, value); }

    public double RangeEnd { get => (double)GetValue(RangeEndProperty); set => SetValue(RangeEndProperty, value); }

    public double StepFrequency { get => (double)GetValue(StepFrequencyProperty); set => SetValue(StepFrequencyProperty, value); }

    private static void OnRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var selector = (RangeSelector)d;
        // Keeps Minimum <= RangeStart <= RangeEnd <= Maximum.
        var start = Math.Clamp(selector.RangeStart, selector.Minimum, Math.Max(selector.Minimum, selector.Maximum));
        var end = Math.Clamp(selector.RangeEnd, start, Math.Max(start, selector.Maximum));
        if (start != selector.RangeStart)
        {
            selector.RangeStart = start;
        }
        if (end != selector.RangeEnd)
        {
            selector.RangeEnd = end;
        }
    }
}
