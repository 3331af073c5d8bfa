// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): shows the content of
// the first case whose value equals Value (converted to TargetType when that is set), else the default case.
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Controls;

public partial class SwitchPresenter : ContentPresenter
{
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value), typeof(object), typeof(SwitchPresenter), new PropertyMetadata(null, OnValueChanged));

    public static readonly DependencyProperty TargetTypeProperty = DependencyProperty.Register(
        nameof(TargetType), typeof(Type), typeof(SwitchPresenter), new PropertyMetadata(null));

    public static readonly DependencyProperty SwitchCasesProperty = DependencyProperty.Register(
        nameof(SwitchCases), typeof(CaseCollection), typeof(SwitchPresenter), new PropertyMetadata(null, OnValueChanged));

    public static readonly DependencyProperty CurrentCaseProperty = DependencyProperty.Register(
        nameof(CurrentCase), typeof(Case), typeof(SwitchPresenter), new PropertyMetadata(null));

    public SwitchPresenter()
    {
        SwitchCases = new CaseCollection();
        Loaded += (_, _) => EvaluateCases();
    }

    public object Value
    {
        get => GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public Type TargetType
    {
        get => (Type)GetValue(TargetTypeProperty);
        set => SetValue(TargetTypeProperty, value);
    }

    public CaseCollection SwitchCases
    {
        get => (CaseCollection)GetValue(SwitchCasesProperty);
        set => SetValue(SwitchCasesProperty, value);
    }

    public Case CurrentCase
    {
        get => (Case)GetValue(CurrentCaseProperty);
        private set => SetValue(CurrentCaseProperty, value);
    }

    private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((SwitchPresenter)d).EvaluateCases();

    private void EvaluateCases()
    {
        if (SwitchCases is null)
        {
            return;
        }
        var match = SwitchCases.FirstOrDefault(c => !c.IsDefault && Matches(c.Value))
                    ?? SwitchCases.FirstOrDefault(c => c.IsDefault);
        CurrentCase = match!;
        Content = match?.Content!;
    }

    private bool Matches(object caseValue)
    {
        var value = Value;
        if (Equals(value, caseValue))
        {
            return true;
        }
        if (value is null || caseValue is null)
        {
            return false;
        }
        var type = TargetType ?? value.GetType();
        if (caseValue is string text && type != typeof(string))
        {
            try
            {
                var converted = type.IsEnum
                    ? Enum.Parse(type, text, ignoreCase: true)
                    : TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
                return Equals(value, converted);
            }
            catch (Exception ex) when (ex is ArgumentException or FormatException or NotSupportedException)
            {
                return false;
            }
        }
        return string.Equals(value.ToString(), caseValue.ToString(), StringComparison.Ordinal);
    }
}
