/*
 * Decides whether a notification shows its learn-more action or the alternative control.
 */
using System;
using Microsoft.UI.Xaml;

namespace Obvoto.Studio.Ui.Converters;

public class NotificationLearnMoreActionVisibilityConverter
{
    public static Visibility Convert(bool hasAction, bool allowDisable)
    {
        // The learn-more action is visible only when an action exists and disabling is not
        // allowed.
        if (hasAction && !allowDisable)
        {
            return Visibility.Visible;
        }

        return Visibility.Collapsed;
    }

    public static Visibility ConvertInverse(bool hasAction, bool allowDisable)
    {
        // Convert needs allowDisable to be false, so the two methods never both return Visible.
        if (allowDisable)
        {
            return Visibility.Visible;
        }

        return Visibility.Collapsed;
    }
}
