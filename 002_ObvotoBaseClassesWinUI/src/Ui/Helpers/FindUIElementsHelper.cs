/*
 * Gathers every element of a given type below a starting object by recursing depth first. It
 * handles four cases in order: an ItemsControl's items, the content of a ContentControl,
 * ContentPresenter or ScrollView, and otherwise the visual tree. The first case that applies
 * returns its results, so later cases are not tried. Results come out in pre-order, with a match
 * listed before its own descendants.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.BaseClasses.WinUI.Ui.Helpers;

public static class FindUIElementsHelper
{
	// Recursively collects descendants of type T through items, content and the visual tree.
	public static List<T> GetChildrenOfType<T>(DependencyObject dependencyObject) where T : DependencyObject
	{
		List<T> children = new();
		if (dependencyObject is ItemsControl itemsControl)
		{
			// Only the Items collection is walked here; the control's visual tree is skipped. For
			// example, an ItemsControl holding plain strings yields an empty list.
			foreach (Object item in itemsControl.Items)
			{
				if (item is T dependencyObjectItemTyped)
				{
					children.Add(dependencyObjectItemTyped);
				}
				if (item is DependencyObject dependencyObjectItem)
				{
					children.AddRange(GetChildrenOfType<T>(dependencyObjectItem));
				}
			}
			return children;
		}
		if (dependencyObject is ContentControl contentControl)
		{
			// Content that is null or not a DependencyObject falls through to the later checks and
			// the visual tree walk.
			if (contentControl.Content is DependencyObject dependencyObjectContent)
			{
				if (dependencyObjectContent is T dependencyObjectContentTyped)
				{
					children.Add(dependencyObjectContentTyped);
				}
				children.AddRange(GetChildrenOfType<T>(dependencyObjectContent));
				return children;
			}
		}
		if (dependencyObject is ContentPresenter contentPresenter)
		{
			if (contentPresenter.Content is DependencyObject dependencyObjectContent)
			{
				if (dependencyObjectContent is T dependencyObjectContentTyped)
				{
					children.Add(dependencyObjectContentTyped);
				}
				children.AddRange(GetChildrenOfType<T>(dependencyObjectContent));
				return children;
			}
		}
		if (dependencyObject is ScrollView scrollView)
		{
			if (scrollView.Content is DependencyObject dependencyObjectContent)
			{
				if (dependencyObjectContent is T dependencyObjectContentTyped)
				{
					children.Add(dependencyObjectContentTyped);
				}
				children.AddRange(GetChildrenOfType<T>(dependencyObjectContent));
				return children;
			}
		}
		// Reached by panels, other controls, and content hosts whose content is not a
		// DependencyObject.
		Int32 childrenCount = VisualTreeHelper.GetChildrenCount(dependencyObject);
		for (Int32 x = 0; x < childrenCount; x++)
		{
			DependencyObject child = VisualTreeHelper.GetChild(dependencyObject, x);
			if (child != null)
			{
				if (child is T childTyped)
				{
					children.Add(childTyped);
				}
				children.AddRange(GetChildrenOfType<T>(child));
			}
		}
		return children;
	}
}
