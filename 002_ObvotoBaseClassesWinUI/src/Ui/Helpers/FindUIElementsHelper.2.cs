/*
 * Recursively collects every descendant of a given type beneath a root, depth-first, with each
 * match added before its own descendants; the root itself is never included. Each node is followed
 * along exactly one path: its item list, else the Content of a content host, else its visual tree
 * children.
 */
using System.Collections.Generic;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.BaseClasses.WinUI.Ui.Helpers
{
    public static class FindUIElementsHelper
    {
        /// <summary>
        /// The branches are exclusive and checked in order. A ContentControl, ContentPresenter or
        /// ScrollView whose Content is null or not a DependencyObject fails its test and is
        /// searched through the visual tree instead. For example, a Grid holding a Button whose
        /// Content is a MediaPlayerElement goes Grid through its visual tree, Button through its
        /// Content, and the player is returned.
        /// </summary>
        public static List<T> GetChildrenOfType<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            List<T> children = [];

            // ItemsControl-specific logic
            if (dependencyObject is ItemsControl itemsControl)
            {
                // Only the Items collection is walked, never the visual tree, so items that are
                // plain data rather than DependencyObjects are neither matched nor searched.
                foreach (object item in itemsControl.Items)
                {
                    if (item is T typedItem)
                        children.Add(typedItem);

                    if (item is DependencyObject itemAsDependencyObject)
                        children.AddRange(GetChildrenOfType<T>(itemAsDependencyObject));
                }
            }
            // ContentControl and other controls
            else if (dependencyObject is ContentControl contentControl && contentControl.Content is DependencyObject contentContent)
            {
                if (contentContent is T contentTyped)
                    children.Add(contentTyped);

                // Only the Content is searched; the control's own template children are not
                // visited.
                children.AddRange(GetChildrenOfType<T>(contentContent));
            }
            // Enhanced DataTemplate and ContentPresenter handling
            else if (dependencyObject is ContentPresenter presenter && presenter.Content is DependencyObject presenterContent)
            {
                if (presenterContent is T presenterTyped)
                    children.Add(presenterTyped);

                children.AddRange(GetChildrenOfType<T>(presenterContent));
            }
            // Handle ScrollView specifically
            else if (dependencyObject is ScrollView scrollView && scrollView.Content is DependencyObject scrollContent)
            {
                if (scrollContent is T scrollTyped)
                    children.Add(scrollTyped);

                children.AddRange(GetChildrenOfType<T>(scrollContent));
            }
            // Visual tree traversal for other containers
            else
            {
                int count = VisualTreeHelper.GetChildrenCount(dependencyObject);
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(dependencyObject, i);

                    if (child != null)
                    {
                        if (child is T typedChild)
                            children.Add(typedChild);

                        children.AddRange(GetChildrenOfType<T>(child));
                    }
                }
            }

            return children;
        }
    }
}
