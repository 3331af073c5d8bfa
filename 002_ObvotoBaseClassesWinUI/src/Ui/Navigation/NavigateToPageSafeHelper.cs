using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

/// <summary>
/// Performs a <see cref="Frame.Navigate(Type,object)"/> that no-ops when the target page and
/// parameter are the same as the most recent navigation.
/// </summary>
/// <remarks>
/// Repeated <see cref="Frame.Navigate(Type,object)"/> calls with the same page and parameter
/// re-run the page's navigation on every call. Repeat navigations to identical
/// <c>(sourcePageType, parameter)</c> are guarded by this helper; the parameter is compared by reference.
/// </remarks>
public sealed class NavigateToPageSafeHelper
{
    private readonly Frame _frame;
    /// <summary>
    /// Records the last successful navigation. It is null until then, so the first call always
    /// navigates.
    /// </summary>
    private Type? _currentSourcePageType;
    private object? _currentPageNavigationParameter;

    /// <summary>
    /// Creates a helper bound to <paramref name="frame"/>; track per-frame instances so the
    /// duplicate guard does not leak across unrelated frames.
    /// </summary>
    public NavigateToPageSafeHelper(Frame frame)
    {
        _frame = frame;
    }

    /// <summary>
    /// Navigates the frame to <paramref name="sourcePageType"/>,
    /// optionally with a parameter and/or an explicit
    /// <see cref="NavigationTransitionInfo"/> override. No-ops if the arguments
    /// match the most recent navigation this helper performed.
    /// </summary>
    public void NavigateToPageSafe(Type sourcePageType, object? parameter, NavigationTransitionInfo? infoOverride = null)
    {
        // The parameter uses object ==, which compares references. Two separately boxed ints 5, or
        // equal strings held in different instances, count as different and navigate again.
        if (sourcePageType == _currentSourcePageType &&
            parameter == _currentPageNavigationParameter)
        {
            return;
        }

        bool navigated;
        if (infoOverride is null)
        {
            navigated = _frame.Navigate(sourcePageType, parameter);
        }
        else
        {
            navigated = _frame.Navigate(sourcePageType, parameter, infoOverride);
        }

        // A failed or canceled navigation leaves the record unchanged, so retrying with the same
        // arguments is not swallowed.
        if (!navigated)
        {
            return;
        }

        _currentSourcePageType = sourcePageType;
        _currentPageNavigationParameter = parameter;
    }
}
