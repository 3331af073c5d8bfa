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

        if (infoOverride == null)
            _frame.Navigate(sourcePageType, parameter);
        else
            _frame.Navigate(sourcePageType, parameter, infoOverride);

        // Recorded only after Navigate returns; if it throws, the previous target is kept and the
        // next call retries.
        _currentSourcePageType = sourcePageType;
        _currentPageNavigationParameter = parameter;
    }
}
