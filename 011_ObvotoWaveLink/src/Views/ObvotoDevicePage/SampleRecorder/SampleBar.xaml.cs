/*
 * Draws one recorded sample as a rounded bar whose height follows a value from 0 to 1. Each new
 * SampleValue is checked, then either animated through the storyboard while IsRecording is true or
 * applied at once. IsPlaying swaps the fill between two resource brushes. The theme-change handler
 * is attached only while the control is loaded, and it reapplies the current height.
 */
using System;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage.SampleRecorder;
internal sealed partial class SampleBar : UserControl
{
    const int _sampleBarRadius = 2;
    /// <summary>
    /// This is the bar height for a sample value of 1, so the bar ranges from 4 to 22.
    /// </summary>
    const int _sampleBarMaxHeight = 22; // (4 min length) + (18 maxlength) = 22

    /// <summary>
    /// The change callback throws for values outside 0 to 1, so such a value never reaches the
    /// height calculation.
    /// </summary>
    public static readonly DependencyProperty SampleValueProperty =
        DependencyProperty.Register(nameof(SampleValue), typeof(double), typeof(SampleBar), new PropertyMetadata(0.0, SampleValueChanged));

    /// <summary>
    /// There is no change callback, so toggling IsRecording alone redraws nothing. It only decides
    /// how later SampleValue changes are shown.
    /// </summary>
    public static readonly DependencyProperty IsRecordingProperty =
        DependencyProperty.Register(nameof(IsRecording), typeof(bool), typeof(SampleBar), new PropertyMetadata(false));

    public static readonly DependencyProperty IsPlayingProperty =
        DependencyProperty.Register(nameof(IsPlaying), typeof(bool), typeof(SampleBar), new PropertyMetadata(false, IsPlayingChanged));

    public SampleBar()
    {
        InitializeComponent();

        // SampleRect must already exist, so this has to run after InitializeComponent. It applies
        // the fill and height for the default property values.
        SetupSampleRect();

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Paired with OnUnloaded, so the handler is attached only while the control is in the
        // visual tree.
        ActualThemeChanged += OnActualThemeChanged;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        ActualThemeChanged -= OnActualThemeChanged;
    }

    private void OnActualThemeChanged(FrameworkElement sender, object args)
    {
        UpdateSampleRectHeight();
    }

    public double SampleValue
    {
        get => (double)GetValue(SampleValueProperty);
        set => SetValue(SampleValueProperty, value);
    }

    public bool IsRecording
    {
        get => (bool)GetValue(IsRecordingProperty);
        set => SetValue(IsRecordingProperty, value);
    }

    public bool IsPlaying
    {
        get => (bool)GetValue(IsPlayingProperty);
        set => SetValue(IsPlayingProperty, value);
    }

    private void SetupSampleRect()
    {
        SampleRect.Width = 4; // minimum size of 4
        SampleRect.RadiusX = SampleRect.RadiusY = _sampleBarRadius;
        UpdateFillColor();
        UpdateSampleRectHeight();
    }

    private void UpdateSampleRectHeight()
    {
        SampleRect.Height = GetSampleRectHeightForSampleValue(SampleValue);
    }

    private void UpdateSampleRectHeightAnimated(double oldValue, double NewValue)
    {
        var startingHeight = GetSampleRectHeightForSampleValue(oldValue);
        var targetHeight = GetSampleRectHeightForSampleValue(NewValue);

        // Stopping first makes each new change restart from the old value's height instead of
        // carrying on the previous run.
        RecordingAnimationStoryboard.Stop();
        SampleValueChangeAnimation.From = startingHeight;
        SampleValueChangeAnimation.To = targetHeight;
        RecordingAnimationStoryboard.Begin();
    }

    private void UpdateFillColor()
    {
        // Both brush keys are looked up in this control's own Resources.
        SampleRect.Fill = (SolidColorBrush)Resources[IsPlaying ? "PlaybackBrush" : "DefaultBrush"];
    }

    private static void SampleValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var newValue = (double)e.NewValue;
        ValidateSampleValue(newValue);

        var control = (SampleBar)d;

        if (control.IsRecording)
        {
            control.UpdateSampleRectHeightAnimated(oldValue: (double)e.OldValue, NewValue: newValue);
        }
        else
        {
            control.UpdateSampleRectHeight();
        }
    }

    private static void IsPlayingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((SampleBar)d).UpdateFillColor();
    }

    private static void ValidateSampleValue(double sampleValue)
    {
        if (sampleValue < 0 || sampleValue > 1)
        {
            throw new ArgumentOutOfRangeException(nameof(sampleValue), "Sample Recorder: sample value must be between 0 and 1.");
        }
    }

    private static double GetSampleRectHeightForSampleValue(double sampleValue)
    {
        double sampleBarMinHeight = 2 * _sampleBarRadius; // 2*2 = 4
        // Worked example: the radius of 2 gives a minimum of 4, so a value of 0.5 yields 4 + 0.5 ×
        // 18 = 13, and a value of 1 yields 22.
        return sampleBarMinHeight + ((sampleValue) * (_sampleBarMaxHeight - sampleBarMinHeight));
    }
};
