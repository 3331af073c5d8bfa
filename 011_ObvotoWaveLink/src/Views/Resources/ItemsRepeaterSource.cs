using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Collections;

namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// An attached property to bind a collection to an <see cref="ItemsRepeater"/>
/// in a way that supports lifecycle-based display of elements.
/// Specifically, the "WhileLoaded" value is only used as the items source while
/// the repeater is loaded; after it is unloaded, the items source is cleared.
/// </summary>
/// <remarks>
/// When "ReplaysMoves" is set, the collection is shown through a mirror
/// collection that is attached while the repeater is loaded and detached otherwise.
/// </remarks>
public static class ItemsRepeaterSource
{
	public static readonly DependencyProperty WhileLoadedProperty =
		DependencyProperty.RegisterAttached(
			"WhileLoaded",
			typeof(object),
			typeof(ItemsRepeaterSource),
			new PropertyMetadata(null, OnWhileLoadedChanged));

	public static readonly DependencyProperty ReplaysMovesProperty =
		DependencyProperty.RegisterAttached(
			"ReplaysMoves",
			typeof(bool),
			typeof(ItemsRepeaterSource),
			new PropertyMetadata(false, (d, _) => {
				if (d is ItemsRepeater repeater)
				{
					Apply(repeater);
				}
			}));

	private static readonly DependencyProperty MirrorProperty =
		DependencyProperty.RegisterAttached(
			"Mirror",
			typeof(MoveFreeCollectionMirror),
			typeof(ItemsRepeaterSource),
			new PropertyMetadata(null));

	private static readonly DependencyProperty IsHookedProperty =
		DependencyProperty.RegisterAttached(
			"IsHooked",
			typeof(bool),
			typeof(ItemsRepeaterSource),
			new PropertyMetadata(false));

	public static object GetWhileLoaded(DependencyObject obj)
		=> obj.GetValue(WhileLoadedProperty);

	public static void SetWhileLoaded(DependencyObject obj, object value)
		=> obj.SetValue(WhileLoadedProperty, value);

	public static bool GetReplaysMoves(DependencyObject obj)
		=> (bool)obj.GetValue(ReplaysMovesProperty);

	public static void SetReplaysMoves(DependencyObject obj, bool value)
		=> obj.SetValue(ReplaysMovesProperty, value);

	private static void OnWhileLoadedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		if (d is not ItemsRepeater repeater)
		{
			return;
		}

		// The flag keeps Loaded and Unloaded from being subscribed again each time the source
		// changes.
		if (!(bool)repeater.GetValue(IsHookedProperty))
		{
			repeater.SetValue(IsHookedProperty, true);

			repeater.Loaded += OnRepeaterLoadedChanged;
			repeater.Unloaded += OnRepeaterLoadedChanged;
		}

		Apply(repeater);
	}

	private static void OnRepeaterLoadedChanged(object sender, RoutedEventArgs e)
	{
		Apply((ItemsRepeater)sender);
	}

	private static void Apply(ItemsRepeater repeater)
	{
		// In mirror mode the repeater's source is the mirror itself, so the plain reference check
		// below never applies.
		if (GetReplaysMoves(repeater))
		{
			ApplyMirrored(repeater);
			return;
		}

		// A mirror left from mirror mode is released so it no longer follows the source.
		var staleMirror = (MoveFreeCollectionMirror)repeater.GetValue(MirrorProperty);
		if (staleMirror != null)
		{
			repeater.ItemsSource = null;
			staleMirror.Dispose();
			repeater.SetValue(MirrorProperty, null);
		}

		// While unloaded, the expected source is null, so the repeater holds no items off screen.
		object expectedSource = repeater.IsLoaded ? GetWhileLoaded(repeater) : null;

		// Assigning only on a change avoids resetting the repeater when the same collection is set
		// again.
		if (!ReferenceEquals(repeater.ItemsSource, expectedSource))
		{
			repeater.ItemsSource = expectedSource;
		}
	}

	private static void ApplyMirrored(ItemsRepeater repeater)
	{
		IList source = GetWhileLoaded(repeater) as IList;
		var mirror = (MoveFreeCollectionMirror)repeater.GetValue(MirrorProperty);

		// The mirror is kept while it still mirrors the current source; only its attachment
		// follows the loaded state.
		if (mirror != null && source != null && mirror.IsMirrorOf(source))
		{
			if (repeater.IsLoaded)
			{
				mirror.Attach();
			}
			else
			{
				mirror.Detach();
			}

			return;
		}

		// The source is cleared before the old mirror is disposed, so the repeater never shows a
		// disposed mirror.
		repeater.ItemsSource = null;
		mirror?.Dispose();

		// A source that is not an IList, or null, leaves no mirror and an empty repeater.
		mirror = source == null ? null : new MoveFreeCollectionMirror(source);

		// A mirror built while unloaded starts detached and is attached on the next Loaded.
		if (mirror != null && !repeater.IsLoaded)
		{
			mirror.Detach();
		}

		repeater.SetValue(MirrorProperty, mirror);
		repeater.ItemsSource = mirror;
	}
}
