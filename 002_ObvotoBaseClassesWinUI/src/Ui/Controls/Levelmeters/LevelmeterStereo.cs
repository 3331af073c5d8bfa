/*
 * Pairs two Levelmeters that follow this control's properties through one-way bindings. The meters
 * are built only in OnLoaded, and only when no Content is present, so a layout that is already
 * given is kept. The built layout is a two-row grid whose row spacing is bound to Spacing. Each
 * meter binds its value and attenuation to its own channel and shares the animation and peak
 * settings.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters;

/// <summary>
/// A left and a right <see cref="Levelmeter"/>. <see cref="LevelmeterStereoHorizontal"/> and
/// <see cref="LevelmeterStereoVertical"/> lay them out in XAML; used on its own, the meters are shown one above
/// the other.
/// </summary>
public partial class LevelmeterStereo : UserControl
{
    /// <summary>
    /// Unlike Levelmeter's properties, these have no change callback; the bindings carry each
    /// change to the meters.
    /// </summary>
    public static readonly DependencyProperty ValueLeftProperty = Register(nameof(ValueLeft), typeof(double), 0d);
    public static readonly DependencyProperty ValueRightProperty = Register(nameof(ValueRight), typeof(double), 0d);
    public static readonly DependencyProperty AttenuationValueLeftProperty = Register(nameof(AttenuationValueLeft), typeof(float), 0f);
    public static readonly DependencyProperty AttenuationValueRightProperty = Register(nameof(AttenuationValueRight), typeof(float), 0f);
    public static readonly DependencyProperty IsAnimatedProperty = Register(nameof(IsAnimated), typeof(bool), false);
    public static readonly DependencyProperty IsPeakVisibleProperty = Register(nameof(IsPeakVisible), typeof(bool), true);
    public static readonly DependencyProperty SpacingProperty = Register(nameof(Spacing), typeof(double), 2d);
    /// <summary>
    /// Colours, thresholds and peak thickness are not forwarded, so built meters keep Levelmeter's
    /// defaults.
    /// </summary>
    public static readonly DependencyProperty AnimationDurationMilliSecondsProperty = Register(nameof(AnimationDurationMilliSeconds), typeof(double), 300d);

    public LevelmeterStereo()
    {
        // Building on Loaded instead of in the constructor lets Content set in XAML arrive first.
        Loaded += OnLoaded;
    }

    public double ValueLeft { get => (double)GetValue(ValueLeftProperty); set => SetValue(ValueLeftProperty, value); }

    public double ValueRight { get => (double)GetValue(ValueRightProperty); set => SetValue(ValueRightProperty, value); }

    public float AttenuationValueLeft { get => (float)GetValue(AttenuationValueLeftProperty); set => SetValue(AttenuationValueLeftProperty, value); }

    public float AttenuationValueRight { get => (float)GetValue(AttenuationValueRightProperty); set => SetValue(AttenuationValueRightProperty, value); }

    public bool IsAnimated { get => (bool)GetValue(IsAnimatedProperty); set => SetValue(IsAnimatedProperty, value); }

    public bool IsPeakVisible { get => (bool)GetValue(IsPeakVisibleProperty); set => SetValue(IsPeakVisibleProperty, value); }

    /// <summary>The gap between the two meters.</summary>
    public double Spacing { get => (double)GetValue(SpacingProperty); set => SetValue(SpacingProperty, value); }

    public double AnimationDurationMilliSeconds { get => (double)GetValue(AnimationDurationMilliSecondsProperty); set => SetValue(AnimationDurationMilliSecondsProperty, value); }

    private static DependencyProperty Register(string name, Type type, object defaultValue) =>
        DependencyProperty.Register(name, type, typeof(LevelmeterStereo), new PropertyMetadata(defaultValue));

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Existing Content means a layout was supplied or already built, so a repeated Loaded
        // builds nothing new.
        if (Content is not null)
        {
            return;
        }
        var grid = new Grid { RowDefinitions = { new RowDefinition(), new RowDefinition() } };
        // Spacing becomes the gap between the two rows.
        grid.SetBinding(Grid.RowSpacingProperty, BindTo(nameof(Spacing)));
        grid.Children.Add(CreateMeter(0, nameof(ValueLeft), nameof(AttenuationValueLeft)));
        grid.Children.Add(CreateMeter(1, nameof(ValueRight), nameof(AttenuationValueRight)));
        Content = grid;
    }

    /// <summary>
    /// row picks the grid row. value and attenuation name this control's properties that the meter
    /// binds to.
    /// </summary>
    private Levelmeter CreateMeter(int row, string value, string attenuation)
    {
        var meter = new Levelmeter();
        Grid.SetRow(meter, row);
        meter.SetBinding(Levelmeter.ValueProperty, BindTo(value));
        meter.SetBinding(Levelmeter.AttenuationValueProperty, BindTo(attenuation));
        meter.SetBinding(Levelmeter.IsAnimatedProperty, BindTo(nameof(IsAnimated)));
        meter.SetBinding(Levelmeter.IsPeakVisibleProperty, BindTo(nameof(IsPeakVisible)));
        meter.SetBinding(Levelmeter.AnimationDurationMilliSecondsProperty, BindTo(nameof(AnimationDurationMilliSeconds)));
        return meter;
    }

    /// <summary>
    /// OneWay: values flow from this control into the meters and never back.
    /// </summary>
    private Binding BindTo(string property) => new() { Source = this, Path = new PropertyPath(property), Mode = BindingMode.OneWay };
}
