/*
 * Replaces the number shown in a RangeSelector's thumb tooltip with text from a caller-supplied
 * formatter. Attach searches the selector's visual tree for the TextBlock named ToolTipText and
 * registers a Text change callback on it. Each time the control writes a value there, the callback
 * parses it as seconds, formats it and writes the result back. Detach removes the callback using
 * the stored token. If the part is not yet in the tree, Attach hooks nothing and can be called
 * again later.
 */
namespace Obvoto.WaveLink.Views.Soundboard;

using System;
using System.Globalization;
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

internal sealed class RangeSelectorTimeToolTip
{
    private const string ToolTipTextPartName = "ToolTipText";
    private readonly Func<double, string> m_format;
    private TextBlock? _toolTipText;
    private long _callbackToken;

    // Guards against re-entrancy: the rewrite re-enters this callback.
    private bool _isRewriting;

    public RangeSelectorTimeToolTip(Func<double, string> format)
    {
        m_format = format;
    }

    public void Attach(RangeSelector selector)
    {
        // A second registration would run the callback twice, so once a part is found, later calls
        // do nothing until Detach clears it.
        if (_toolTipText is not null)
        {
            return;
        }

        _toolTipText = FindNamedDescendant(selector, ToolTipTextPartName) as TextBlock;
        if (_toolTipText is not null)
        {
            _callbackToken = _toolTipText.RegisterPropertyChangedCallback(
                TextBlock.TextProperty,
                OnToolTipTextChanged);
        }
    }

    public void Detach()
    {
        _toolTipText?.UnregisterPropertyChangedCallback(TextBlock.TextProperty, _callbackToken);
        _toolTipText = null;
    }

    /// <summary>
    /// Searches depth-first, checking each child before descending into its subtree, and returns
    /// the first match in that order, or null if none.
    /// </summary>
    private static FrameworkElement? FindNamedDescendant(DependencyObject root, string name)
    {
        var count = VisualTreeHelper.GetChildrenCount(root);
        for (var i = 0; i < count; i++)
        {
            var child = VisualTreeHelper.GetChild(root, i);
            if (child is FrameworkElement fe && fe.Name == name)
            {
                return fe;
            }

            if (FindNamedDescendant(child, name) is { } match)
            {
                return match;
            }
        }

        return null;
    }

    private void OnToolTipTextChanged(DependencyObject sender, DependencyProperty dp)
    {
        if (_isRewriting || sender is not TextBlock tooltip)
        {
            return;
        }

        // Text that does not parse as a number in the current culture is left as it is.
        if (!double.TryParse(tooltip.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out var seconds))
        {
            return;
        }

        // Intentional "let the default render" fallback: null/empty means keep the
        // original text rather than blanking the tooltip.
        var formatted = m_format(seconds);
        if (string.IsNullOrEmpty(formatted))
        {
            return;
        }

        _isRewriting = true;
        try
        {
            tooltip.Text = formatted;
        }
        finally
        {
            _isRewriting = false;
        }
    }
}
