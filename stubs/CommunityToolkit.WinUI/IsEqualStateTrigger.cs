// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): a state trigger that is
// active while Value equals To.
using Microsoft.UI.Xaml;

namespace CommunityToolkit.WinUI;

public class IsEqualStateTrigger : StateTriggerBase
{
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value), typeof(object), typeof(IsEqualStateTrigger), new PropertyMetadata(null, OnChanged));

    public static readonly DependencyProperty ToProperty = DependencyProperty.Register(
        nameof(To), typeof(object), typeof(IsEqualStateTrigger), new PropertyMetadata(null, OnChanged));

    public object Value
    {
        get => GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public object To
    {
        get => GetValue(ToProperty);
        set => SetValue(ToProperty, value);
    }

    private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var trigger = (IsEqualStateTrigger)d;
        trigger.SetActive(AreEqual(trigger.Value, trigger.To));
    }

    private static bool AreEqual(object? value, object? to)
    {
        if (Equals(value, to))
        {
            return true;
        }
        if (value is null || to is null)
        {
            return false;
        }
        // A value set from XAML arrives as a string: compare it with the other value's text.
        return string.Equals(value.ToString(), to.ToString(), StringComparison.Ordinal);
    }
}
