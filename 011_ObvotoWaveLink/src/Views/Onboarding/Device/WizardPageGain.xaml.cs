using System;
using System.Linq;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;

namespace Obvoto.WaveLink.Views.Onboarding.Device
{
    /// <summary>
    /// Page to configure the preferred gain for the connected microphone.
    /// </summary>
    public sealed partial class WizardPageGain : WizardPageBase
    {
        
        #region Constants
        
        /// <summary>
        /// The minimum gain decibel value.
        /// </summary>
        private const int _minDecibelValue = -60;

        /// <summary>
        /// The recommended minimum gain decibel value for showing the checkmark icon.
        /// </summary>
        private const int _recommendedDecibelValueMin = -18;

        /// <summary>
        /// The recommended maximum gain decibel value for showing the checkmark icon.
        /// </summary>
        private const int _recommendedDecibelValueMax = -6;

        /// <summary>
        /// The normalized epsilon value used for hiding the feedback message.
        /// </summary>
        private const double _normalizedEpsilon = 0.1d;

        /// <summary>
        /// The interval the gain feedback will be updated.
        /// </summary>
        private const Int32 _updateTimerIntervalMilliseconds = 333;

        #endregion // Constants

        #region Private Members

        /// <summary>
        /// The minimum normalized level which is recommended.
        /// </summary>
        private readonly double _minLevelNormalized = GetDecibelValueNormalized(_recommendedDecibelValueMin);

        /// <summary>
        /// The maximum normalized level which is recommended.
        /// </summary>
        private readonly double _maxLevelNormalized = GetDecibelValueNormalized(_recommendedDecibelValueMax);

        /// <summary>
        /// The timer used to periodically updated the gain feedback message.
        /// </summary>
        private readonly DispatcherQueueTimer _updateTimer;

        #endregion // Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardPageGain"/> page.
        /// </summary>
        public WizardPageGain()
        {
            InitializeComponent();
            
            // Runs right after InitializeComponent so the named scale grids exist; only TextBlocks
            // present at this point are shifted.
            CenterLevelmeterDecibelTexts();
            
            // The timer is created on this page's dispatcher queue, so ticks run on the UI thread
            // and may change visual states directly.
            _updateTimer = DispatcherQueue.CreateTimer();
            _updateTimer.Interval = TimeSpan.FromMilliseconds(_updateTimerIntervalMilliseconds);

            // Starts with no feedback shown until the first tick has a level to judge.
            VisualStateManager.GoToState(this, nameof(NoLevel), true);
        }
            
        #endregion // Constructor

        #region Event Callback

        /// <inheritdoc />
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Feedback only refreshes while the page is the current navigation target.
            StartUpdateTimer();
        }

        /// <inheritdoc />
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            StopUpdateTimer();
            base.OnNavigatedFrom(e);
        }
            
        /// <inheritdoc />
        protected override void OnUnloaded(object sender, RoutedEventArgs e)
        {
            StopUpdateTimer();
            // Stops x:Bind from tracking view-model changes once the page leaves the tree.
            Bindings.StopTracking();
            base.OnUnloaded(sender, e);
        }
        
        #endregion // Event Callback

        #region Private Methods

        /// <summary>
        /// Starts the update timer and registers for its event in case it's not already done.
        /// </summary>
        private void StartUpdateTimer()
        {
            // Removing before adding keeps exactly one handler attached when the page is navigated
            // to more than once without an unload in between.
            _updateTimer.Tick -= OnUpdateTimerTick;
            _updateTimer.Tick += OnUpdateTimerTick;
            _updateTimer.Start();
        }

        /// <summary>
        /// Stops the update timer and de-registers from its event.
        /// </summary>
        private void StopUpdateTimer()
        {
            // Called from both OnNavigatedFrom and OnUnloaded; stopping a stopped timer and
            // removing an absent handler are both harmless, so a double call is fine.
            _updateTimer.Stop();
            _updateTimer.Tick -= OnUpdateTimerTick;
        }

        /// <summary>
        /// Triggered when the update timer has expired and the gain feedback needs to be updated.
        /// </summary>
        /// <param name="sender">The dispatcher queue timer who executed this method.</param>
        /// <param name="args">The event arguments provided by the event.</param>
        private void OnUpdateTimerTick(DispatcherQueueTimer sender, object args)
        {
            UpdateFeedback();
        }

        /// <summary>
        /// Updates the centered positions of the decibel text items next to the levelmeter.
        /// </summary>
        private void CenterLevelmeterDecibelTexts()
        {
            var levelmeterGrids = new[] { LevelmeterScaleLeftGrid, LevelmeterScaleRightGrid };
            foreach (var grid in levelmeterGrids)
            {
                var textBlocks = grid.Children.OfType<TextBlock>();
                foreach (var textBlock in textBlocks)
                {
                    // Get the width of the text block
                    textBlock.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                    var height = textBlock.DesiredSize.Width;
                    
                    // Get the negative half width of the textblock
                    var negativeHalfHeight = -height / 2;
                    
                    // The zero decibel textblock needs a little adjustment because the dot in the decimal fonty island needs to be counted as well.
                    textBlock.Margin = (textBlock != ZeroDecibelTextblock) 
                        ? new Thickness(negativeHalfHeight, 0, 0, 0)
                        : new Thickness(0, 0, negativeHalfHeight - 1, 0);
                }
            }
        }

        /// <summary>
        /// Updates the gain feedback.
        /// </summary>
        private void UpdateFeedback()
        {
            // The timer can tick before the view model or its device properties are set; the
            // current visual state is then kept.
            if (ViewModel == null || ViewModel.ObvotoDevicePropertiesViewModel == null)
            {
                return;
            }

            // The louder of the two channels decides the feedback, so a signal on only one channel
            // is still judged by its own level.
            var level = Math.Max(ViewModel.ObvotoDevicePropertiesViewModel.LevelmeterValue.Left, ViewModel.ObvotoDevicePropertiesViewModel.LevelmeterValue.Right);
            var stateName = nameof(LevelGood);
            // Order matters: the epsilon check comes first so a level under 0.1 (quieter than -54
            // dB on this scale) shows no feedback instead of "too low". A level from 0.7 up to 0.9
            // inclusive falls through to LevelGood.
            if (level < _normalizedEpsilon)
            {
                stateName = nameof(NoLevel);
            }
            else if (level < _minLevelNormalized)
            {
                stateName = nameof(LevelTooLow);
            }
            else if (level > _maxLevelNormalized)
            {
                stateName = nameof(LevelTooHigh);
            }
            
            VisualStateManager.GoToState(this, stateName, true);
        }

        /// <summary>
        /// Gets the normalized decibel value between 0 and 1.
        /// </summary>
        /// <param name="decibelValue">The decibel value to normalize which can be between <see cref="_minDecibelValue"/> and 0.</param>
        /// <returns>Returns the normalized decibel value.</returns>
        private static double GetDecibelValueNormalized(int decibelValue)
        {
            // Linear map from [-60, 0] dB onto [0, 1]: -60 gives 0, -18 gives 42/60 = 0.7, -6
            // gives 54/60 = 0.9, 0 gives 1. Values below -60 give negative results; values above 0
            // give results over 1.
            return (decibelValue - _minDecibelValue) / (double)Math.Abs(_minDecibelValue);
        }

        #endregion // Private Methods
    }
}
