/*
 * Shows or hides a small dot by animating the opacity and scale of the control's own composition
 * visual, and sets the nearest InfoBadge ancestor's visibility to match. IsShown drives a
 * recording state with a pulsing storyboard. HasMissingPermissions shows a warning dot instead,
 * but only while IsShown is false. Property changes made while the control is not loaded are
 * ignored, and OnLoaded applies the current values without animation. Hiding animates out, then a
 * delayed task either collapses the badge or switches to the warning dot, and a generation counter
 * lets any later IsShown change cancel that task.
 */
using System;
using System.Numerics;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;

namespace Obvoto.Studio.Ui
{
	/// <summary>
	/// Animated dot control indicating recording status.
	/// </summary>
	internal sealed partial class RecordingIndicatorDot : Microsoft.UI.Xaml.Controls.UserControl
	{
		public bool IsShown
		{
			get => (bool)GetValue(IsShownProperty);
			set => SetValue(IsShownProperty, value);
		}

		/// <summary>
		/// Defaults to false; every change is routed through the static OnIsShownChanged to the
		/// instance handler.
		/// </summary>
		public static readonly Microsoft.UI.Xaml.DependencyProperty IsShownProperty =
#pragma warning disable WPF0001
			Microsoft.UI.Xaml.DependencyProperty.Register(
				nameof(IsShown),
				typeof(bool),
				typeof(RecordingIndicatorDot),
				new Microsoft.UI.Xaml.PropertyMetadata(false, OnIsShownChanged));
#pragma warning restore WPF0001

		public bool HasMissingPermissions
		{
			get => (bool)GetValue(HasMissingPermissionsProperty);
			set => SetValue(HasMissingPermissionsProperty, value);
		}

		public static readonly Microsoft.UI.Xaml.DependencyProperty HasMissingPermissionsProperty =
#pragma warning disable WPF0001
			Microsoft.UI.Xaml.DependencyProperty.Register(
				nameof(HasMissingPermissions),
				typeof(bool),
				typeof(RecordingIndicatorDot),
				new Microsoft.UI.Xaml.PropertyMetadata(false, OnHasMissingPermissionsChanged));
#pragma warning restore WPF0001

		/// <summary>
		/// HideDuration also serves as the delay before the collapse task acts, so the badge
		/// changes just as the hide animation finishes.
		/// </summary>
		private static readonly TimeSpan ShowDuration = TimeSpan.FromMilliseconds(200);
		private static readonly TimeSpan HideDuration = TimeSpan.FromMilliseconds(150);
		private const float HiddenScale = 0.01f; // Use non-zero scale to avoid re-layout and flicker
		/// <summary>
		/// Incremented on each IsShown change; a pending collapse task compares it with the value
		/// it captured and exits if they differ.
		/// </summary>
		private uint _animationGeneration; // Cancellation for in-flight collapse

		/// <summary>
		/// Gates both change handlers so they don't touch the visual, the badge or the storyboard
		/// while the control is not loaded.
		/// </summary>
		private bool _isLoaded;

		public RecordingIndicatorDot()
		{
			InitializeComponent();
			Loaded += OnLoaded;
			Unloaded += OnUnloaded;
		}

		/// <summary>
		/// Applies the current state without animation, since changes made before loading were
		/// skipped; IsShown wins over HasMissingPermissions.
		/// </summary>
		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			_isLoaded = true;

			if (IsShown)
			{
				WarningDot.Visibility = Visibility.Collapsed;

				SetVisualStateImmediate(1.0f, new Vector3(1, 1, 1));

				SetParentBadgeVisibility(Visibility.Visible);

				RecordingIndicatorPulseAnimation.Begin();
			}
			else if (HasMissingPermissions)
			{
				// Show warning dot immediately when we know permissions are missing
				SetVisualStateImmediate(1.0f, new Vector3(1, 1, 1));
				WarningDot.Visibility = Visibility.Visible;
				SetParentBadgeVisibility(Visibility.Visible);
			}
			else
			{
				SetVisualStateImmediate(0.0f, new Vector3(HiddenScale, HiddenScale, 1));
				SetParentBadgeVisibility(Visibility.Collapsed);
			}
		}

		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			_isLoaded = false;

			RecordingIndicatorPulseAnimation.Stop();
		}

		private static void OnIsShownChanged(Microsoft.UI.Xaml.DependencyObject d, Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
		{
			if (d is RecordingIndicatorDot control && e.NewValue is bool isShown)
			{
				control.OnIsShownChanged(isShown);
			}
		}

		private static void OnHasMissingPermissionsChanged(Microsoft.UI.Xaml.DependencyObject d, Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
		{
			if (d is RecordingIndicatorDot control && e.NewValue is bool hasMissingPermissions)
			{
				control.OnHasMissingPermissionsChanged(hasMissingPermissions);
			}
		}

		/// <summary>
		/// Incremented before the loaded check, so even a change made while unloaded invalidates a
		/// collapse that is still waiting.
		/// </summary>
		private void OnIsShownChanged(bool isShown)
		{
			// Cancel any previous hide/collapse
			_animationGeneration++;
			var gen = _animationGeneration;

			if (!_isLoaded)
			{
				return;
			}

			if (isShown)
			{
				WarningDot.Visibility = Visibility.Collapsed;

				SetParentBadgeVisibility(Visibility.Visible);

				AnimateVisualState(1.0f, new Vector3(1, 1, 1), ShowDuration, isEaseOut: true);

				RecordingIndicatorPulseAnimation.Begin();
			}
			else
			{
				// Animate hide; collapse only if still hidden at end
				AnimateVisualState(0.0f, new Vector3(HiddenScale, HiddenScale, 1), HideDuration, isEaseOut: false);
				// The current generation is passed in, so a later show or hide can cancel this
				// task without awaiting it.
				_ = CollapseOrSwitchToWarningAfterHideAsync(gen);
			}
		}

		private void OnHasMissingPermissionsChanged(bool hasMissingPermissions)
		{
			if (!_isLoaded)
			{
				return;
			}

			// Only update if dot is hidden (don't interrupt recording state)
			if (!IsShown)
			{
				SetVisualStateImmediate(hasMissingPermissions ? 1.0f : 0.0f,
					hasMissingPermissions ? new Vector3(1, 1, 1) : new Vector3(HiddenScale, HiddenScale, 1));
				WarningDot.Visibility = hasMissingPermissions ? Visibility.Visible : Visibility.Collapsed;
				SetParentBadgeVisibility(hasMissingPermissions ? Visibility.Visible : Visibility.Collapsed);
			}
		}

		private async System.Threading.Tasks.Task CollapseOrSwitchToWarningAfterHideAsync(uint generation)
		{
			await System.Threading.Tasks.Task.Delay(HideDuration);
			// Example: a hide at generation 3 starts the task, and a show arrives within 150 ms
			// and makes it 4; the task sees 3 != 4 and leaves the shown state untouched.
			if (generation != _animationGeneration || IsShown)
			{
				return; // Cancelled (re-shown)
			}
			// The pulse stops only once the hide is confirmed; a quick re-show keeps it running.
			RecordingIndicatorPulseAnimation.Stop();

			// Don't hide the badge entirely - just switch from recording icon to warning icon
			if (HasMissingPermissions)
			{
				// Show warning dot immediately so it stays visible
				SetVisualStateImmediate(1.0f, new Vector3(1, 1, 1));
				// The hide animation left the visual at opacity 0 and scale 0.01, which is why it
				// is reset to full size before the warning dot appears.
				WarningDot.Visibility = Visibility.Visible;
			}
			else
			{
				// Truly hidden when no permissions are missing
				SetParentBadgeVisibility(Visibility.Collapsed);
			}
		}

		/// <summary>
		/// Centers the scale on the control so it shrinks toward its middle; before layout,
		/// ActualWidth is 0 and the center falls back to (6, 6), while a 12-pixel-wide control also
		/// gives 6.
		/// </summary>
		private void SetVisualStateImmediate(float opacity, Vector3 scale)
		{
			var visual = ElementCompositionPreview.GetElementVisual(this);
			visual.CenterPoint = new System.Numerics.Vector3(
				(float)(ActualWidth > 0 ? ActualWidth / 2 : 6),
				(float)(ActualHeight > 0 ? ActualHeight / 2 : 6),
				0
			);
			visual.Opacity = opacity;
			visual.Scale = scale;
		}

		/// <summary>
		/// Each animation has only an end keyframe, so it runs from the visual's current values.
		/// Starting a new animation on a property replaces any one still running, which makes a
		/// reversal mid-hide continue from the partial state. Showing uses an ease-out curve
		/// (0,0)-(0.2,1); hiding uses an ease-in curve (0.4,0)-(1,1).
		/// </summary>
		private void AnimateVisualState(float targetOpacity, Vector3 targetScale, TimeSpan duration, bool isEaseOut)
		{
			var visual = ElementCompositionPreview.GetElementVisual(this);
			var compositor = visual.Compositor;

			visual.CenterPoint = new System.Numerics.Vector3(
				(float)(ActualWidth > 0 ? ActualWidth / 2 : 6),
				(float)(ActualHeight > 0 ? ActualHeight / 2 : 6),
				0
			);

			var easing = isEaseOut
				? compositor.CreateCubicBezierEasingFunction(
					new System.Numerics.Vector2(0.0f, 0.0f),
					new System.Numerics.Vector2(0.2f, 1.0f))
				: compositor.CreateCubicBezierEasingFunction(
					new System.Numerics.Vector2(0.4f, 0.0f),
					new System.Numerics.Vector2(1.0f, 1.0f));

			// Opacity animation
			var opacityAnimation = compositor.CreateScalarKeyFrameAnimation();
			opacityAnimation.InsertKeyFrame(1.0f, targetOpacity, easing);
			opacityAnimation.Duration = duration;

			// Scale animation
			var scaleAnimation = compositor.CreateVector3KeyFrameAnimation();
			scaleAnimation.InsertKeyFrame(1.0f, targetScale, easing);
			scaleAnimation.Duration = duration;

			// Start animations
			visual.StartAnimation("Opacity", opacityAnimation);
			visual.StartAnimation("Scale", scaleAnimation);
		}

		/// <summary>
		/// Does nothing when the dot has no InfoBadge ancestor, so the control still works outside
		/// a badge.
		/// </summary>
		private void SetParentBadgeVisibility(Microsoft.UI.Xaml.Visibility visibility)
		{
			var parentBadge = TryFindAncestorInfoBadge(this);
			if (parentBadge is not null)
			{
				parentBadge.Visibility = visibility;
			}
		}

		/// <summary>
		/// The walk checks start itself first, then each parent in turn, and returns the nearest
		/// InfoBadge, or null at the root.
		/// </summary>
		private static InfoBadge? TryFindAncestorInfoBadge(Microsoft.UI.Xaml.DependencyObject start)
		{
			var current = start;
			while (current is not null)
			{
				if (current is InfoBadge badge)
				{
					return badge;
				}
				current = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(current);
			}
			return null;
		}
	}
}
