// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): one case of a
// SwitchPresenter: its content shows when Value matches (or, for the default case, when none does).
using Microsoft.UI.Xaml;

namespace CommunityToolkit.WinUI.Controls;

public partial class Case : DependencyObject
{
    public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
        nameof(Content), typeof(object), typeof(Case), new PropertyMetadata(null));

    public static readonly DependencyProperty IsDefaultProperty = DependencyProperty.Register(
        nameof(IsDefault), typeof(bool), typeof(Case), new PropertyMetadata(false));

    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value), typeof(object), typeof(Case), new PropertyMetadata(null));

    public object Content
    {
        get => GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    public bool IsDefault
    {
        get => (bool)GetValue(IsDefaultProperty);
        set => SetValue(IsDefaultProperty, value);
    }

    public object Value
    {
        get => GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }
}
