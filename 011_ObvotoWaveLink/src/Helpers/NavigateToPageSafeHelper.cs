using System;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;

namespace Obvoto.WaveLink.Helpers;

internal sealed class NavigateToPageSafeHelper
{
    private readonly Frame _frame;
    private Type? _currentSourcePageType;
    private object? _currentPageNavigationParameter;

    public NavigateToPageSafeHelper(Frame frame)
    {
        _frame = frame;
    }
    
    public void NavigateToPageSafe(Type sourcePageType, object? parameter, NavigationTransitionInfo? infoOverride = null)
    {
        //skip if we're already navigated there
        if (sourcePageType == _currentSourcePageType && parameter == _currentPageNavigationParameter)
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

        if (!navigated)
        {
            return;
        }

        // The current page is recorded only after Navigate succeeds, so a throwing or cancelled
        // navigation leaves the previous values in place.
        _currentSourcePageType = sourcePageType;
        _currentPageNavigationParameter = parameter;
    }
}
