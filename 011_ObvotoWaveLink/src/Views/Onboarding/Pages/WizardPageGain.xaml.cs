/*
 * Drives a gain-setup wizard page that tells the user whether the input level sits in the
 * recommended range. While the page is shown, a dispatcher timer ticks about three times a second.
 * On each tick the page reads the louder channel from the view model, compares it with normalized
 * thresholds derived from the decibel constants, and switches the visual state.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Obvoto.WaveLink.Views.Resources;

namespace Obvoto.WaveLink.Views.Onboarding.Pages;

public sealed partial class WizardPageGain : WizardPageBase
{
    const int _minDecibelValue = -60;
    const int _recommendedDecibelValueMin = -18;
    const int _recommendedDecibelValueMax = -6;
    
    /// <summary>
    /// Normalized value is only smaller than this epsilon, it is considered as being small enough.
    /// </summary>
    const double _normalizedEpsilon = 0.1;

    const int _updateTimerIntervalMilliseconds = 333;

    readonly DispatcherQueueTimer _updateTimer;

    /// <summary>
    /// With a 60 dB range, -18 dB gives (-18+60)/60 = 0.7 and -6 dB gives 54/60 = 0.9, so levels
    /// from 0.7 to 0.9 count as good.
    /// </summary>
    readonly double _minLevelNormalized = GetDecibelValueNormalized(_recommendedDecibelValueMin);
    readonly double _maxLevelNormalized = GetDecibelValueNormalized(_recommendedDecibelValueMax);

    public WizardPageGain()
    {
        this.InitializeComponent();
        this.CenterLevelmeterDecibelTexts();

        // Create update timer for levelmeter updates.
        _updateTimer = this.DispatcherQueue.CreateTimer();
        _updateTimer.Interval = TimeSpan.FromMilliseconds(_updateTimerIntervalMilliseconds);
        _updateTimer.Tick += (_, _) => 
        {
            this.UpdateFeedback();
        };
        // The page starts in NoLevel so it has a defined state before the first tick arrives.
        VisualStateManager.GoToState(this, "NoLevel", true);
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        _updateTimer.Start();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        _updateTimer.Stop();
        base.OnNavigatedFrom(e);
    }

    protected override void OnUnloaded(object sender, RoutedEventArgs e)
    {
        _updateTimer.Stop();
        base.OnUnloaded(sender, e);
    }

    void CenterLevelmeterDecibelTexts()
    {
        foreach (var scale in new Grid[] { LevelmeterScaleLeftGrid, LevelmeterScaleRightGrid })
        {
            foreach (var textblock in scale.Children.OfType<TextBlock>())
            {
                textblock.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity)); // Use infinity to measure desired width without constraints
                // A negative left margin of half the measured width puts each label's center, not
                // its left edge, on its scale position; the zero-decibel label uses a right margin
                // instead.
                var centerMargin = -textblock.DesiredSize.Width / 2;

                textblock.Margin = textblock != ZeroDecibelTextblock ?
                    new Thickness(centerMargin, 0, 0, 0) :
                    new Thickness(0, 0, centerMargin - 1, 0);
            }
        }
    }

    void UpdateFeedback()
    {
        // Leaves the current state unchanged until the view model and its device properties exist.
        if (ViewModel is null || ViewModel.ObvotoDevicePropertiesViewModel is null)
        {
            return;
        }

        // One loud channel is enough: for Left 0.5 and Right 0.8 the level is 0.8, which gives
        // LevelGood.
        var levelmeterValue = Math.Max(ViewModel.ObvotoDevicePropertiesViewModel.LevelmeterValue.Left, ViewModel.ObvotoDevicePropertiesViewModel.LevelmeterValue.Right);

        string stateToGo = nameof(LevelGood);
        // Checks run in order, so below 0.1 (-54 dB) gives NoLevel rather than LevelTooLow; 0.5
        // gives LevelTooLow and 0.95 gives LevelTooHigh.
        if (levelmeterValue < _normalizedEpsilon)
        {
            stateToGo = nameof(NoLevel);
        }
        else if (levelmeterValue < _minLevelNormalized)
        {
            stateToGo = nameof(LevelTooLow);
        }
        else if (levelmeterValue > _maxLevelNormalized)
        {
            stateToGo = nameof(LevelTooHigh);
        }

        VisualStateManager.GoToState(this, stateToGo, true);
    }

    /// <summary>
    /// The decibel value and the normalized value are proportional.
    /// The normalized value 0.0 correlates to the minimum decibel value, while the normalized value 1.0 correlates to the maximal decibel value, which is zero.
    /// </summary>
    /// <param name="decibelValue">The decibel value.</param>
    /// <returns>The normalized value.</returns>
    static double GetDecibelValueNormalized(int decibelValue) => (decibelValue - _minDecibelValue) / (double)-_minDecibelValue;
}
