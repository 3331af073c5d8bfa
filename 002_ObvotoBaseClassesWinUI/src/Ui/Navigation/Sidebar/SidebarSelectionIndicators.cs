/*
 * Attached property handler that collapses each NavigationViewItem's "SelectionIndicator" part,
 * except in the item hosting the embedded selection. Every change first restores what the previous
 * value collapsed, then collapses again for the new host. Indicators are held through weak
 * references, and the table is keyed weakly by the view, so neither keeps removed visuals or the
 * view alive.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

// Collapses the selection indicators of all navigation items except the one hosting an embedded selection.
[ExcludeFromCodeCoverage(Justification = "UI Code")]
public static class SidebarSelectionIndicators
{
	public static readonly DependencyProperty EmbeddedSelectionHostProperty =
		DependencyProperty.RegisterAttached("EmbeddedSelectionHost", typeof(Object), typeof(SidebarSelectionIndicators),
			new PropertyMetadata(null, OnEmbeddedSelectionHostChanged));

	// Each navigation view remembers the indicators it collapsed so they can be restored.
	private static readonly ConditionalWeakTable<NavigationView, List<WeakReference<UIElement>>> CollapsedIndicators = new();

	public static Object? GetEmbeddedSelectionHost(DependencyObject obj) => obj.GetValue(EmbeddedSelectionHostProperty);
	public static void SetEmbeddedSelectionHost(DependencyObject obj, Object? value) => obj.SetValue(EmbeddedSelectionHostProperty, value);

	private static void OnEmbeddedSelectionHostChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		// Setting the property on anything other than a NavigationView has no effect.
		if (d is not NavigationView navigationView)
		{
			return;
		}
		Restore(navigationView);
		if (e.NewValue is { } host)
		{
			Collapse(navigationView, host);
		}
	}

	private static void Collapse(NavigationView navigationView, Object host)
	{
		// If the host has no container yet, this is null and no item is exempted, so every
		// indicator found is collapsed.
		DependencyObject? container = navigationView.ContainerFromMenuItem(host);
		List<WeakReference<UIElement>> indicators = CollapsedIndicators.GetOrCreateValue(navigationView);
		// Only items realized in the visual tree at this moment are affected. Items created later
		// keep their indicators.
		foreach (NavigationViewItem navigationViewItem in navigationView.FindDescendants().OfType<NavigationViewItem>())
		{
			if (ReferenceEquals(navigationViewItem, container))
			{
				continue;
			}
			if (navigationViewItem.FindDescendant(SelectionIndicatorPartName, StringComparison.Ordinal) is not { } indicator)
			{
				continue;
			}
			indicator.Visibility = Visibility.Collapsed;
			indicators.Add(new WeakReference<UIElement>(indicator));
		}
	}

	private static void Restore(NavigationView navigationView)
	{
		if (!CollapsedIndicators.TryGetValue(navigationView, out List<WeakReference<UIElement>>? indicators))
		{
			return;
		}
		foreach (WeakReference<UIElement> weakReference in indicators)
		{
			// Indicators that have since been collected are skipped. The list is cleared either
			// way, ready for the next Collapse.
			if (weakReference.TryGetTarget(out UIElement? indicator))
			{
				indicator.Visibility = Visibility.Visible;
			}
		}
		indicators.Clear();
	}

	private const String SelectionIndicatorPartName = "SelectionIndicator";
}
