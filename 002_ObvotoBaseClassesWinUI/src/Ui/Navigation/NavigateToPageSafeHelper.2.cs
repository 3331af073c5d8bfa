using System;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation;

/// <summary>
///     Navigates a <see cref="Frame" /> only when the page type or parameter differs from the last navigation.
/// </summary>
public sealed class NavigateToPageSafeHelper(Frame frame)
{
    private readonly Frame _frame = frame;
    private Type? _currentSourcePageType;
    private object? _currentPageNavigationParameter;

    public void NavigateToPageSafe(
        Type sourcePageType,
        object? parameter,
        Microsoft.UI.Xaml.Media.Animation.NavigationTransitionInfo? infoOverride = null)
    {
        // Parameters are compared by reference, so an equal but distinct object still triggers
        // navigation. Repeating the same type and parameter is a no-op.
        if (sourcePageType == _currentSourcePageType && parameter == _currentPageNavigationParameter)
            return;

        bool navigated;
        if (infoOverride == null)
            navigated = _frame.Navigate(sourcePageType, parameter);
        else
            navigated = _frame.Navigate(sourcePageType, parameter, infoOverride);

        // Recorded only once Navigate has succeeded; if it throws or the navigation is cancelled,
        // the previous target is kept and the next call retries.
        if (!navigated)
            return;

        _currentSourcePageType = sourcePageType;
        _currentPageNavigationParameter = parameter;
    }
}
