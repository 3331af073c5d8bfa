// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): walks the visual
// tree (VisualTreeHelper) to find descendants and ascendants.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace CommunityToolkit.WinUI;

public static class DependencyObjectExtensions
{
    /// <summary>
    /// Walks depth first, yielding each child before its own descendants; the toolkit's overloads
    /// that take a SearchType for a breadth-first walk do not exist in this stub.
    /// </summary>
    public static IEnumerable<DependencyObject> FindDescendants(this DependencyObject element)
    {
        var count = VisualTreeHelper.GetChildrenCount(element);
        for (var i = 0; i < count; i++)
        {
            var child = VisualTreeHelper.GetChild(element, i);
            yield return child;
            foreach (var descendant in child.FindDescendants())
            {
                yield return descendant;
            }
        }
    }

    public static T? FindDescendant<T>(this DependencyObject element) where T : notnull, DependencyObject
        => element.FindDescendants().OfType<T>().FirstOrDefault();

    public static T? FindDescendant<T>(this DependencyObject element, Func<T, bool> predicate) where T : notnull, DependencyObject
        => element.FindDescendants().OfType<T>().FirstOrDefault(predicate);

    public static FrameworkElement? FindDescendant(this DependencyObject element, string name, StringComparison comparisonType = StringComparison.Ordinal)
        => element.FindDescendants().OfType<FrameworkElement>().FirstOrDefault(e => string.Equals(e.Name, name, comparisonType));

    public static IEnumerable<DependencyObject> FindAscendants(this DependencyObject element)
    {
        var parent = VisualTreeHelper.GetParent(element);
        while (parent is not null)
        {
            yield return parent;
            parent = VisualTreeHelper.GetParent(parent);
        }
    }

    public static T? FindAscendant<T>(this DependencyObject element) where T : notnull, DependencyObject
        => element.FindAscendants().OfType<T>().FirstOrDefault();
}
