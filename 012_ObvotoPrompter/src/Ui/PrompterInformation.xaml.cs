/*
 * A UserControl exposes Title, Value and HasCopyButton as dependency properties so that markup can
 * bind and style them. Each CLR property only wraps GetValue and SetValue on its registered field.
 * No property-changed callbacks are registered, so this class runs no code when a value changes.
 */
namespace Obvoto.Prompter.Ui;

using Windows.Foundation;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

public sealed partial class PrompterInformation : UserControl
{
    /// <summary>
    /// The default is null, so Title reads null until it is set.
    /// </summary>
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title),
        typeof(string),
        typeof(PrompterInformation),
        new PropertyMetadata(null));

    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value),
        typeof(string),
        typeof(PrompterInformation),
        new PropertyMetadata(null));

    /// <summary>
    /// A false default means the bool cast in the getter never unboxes null.
    /// </summary>
    public static readonly DependencyProperty HasCopyButtonProperty = DependencyProperty.Register(
        nameof(HasCopyButton),
        typeof(bool),
        typeof(PrompterInformation),
        new PropertyMetadata(false));

    public string Title
    {
        // The string cast accepts the null default.
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Value
    {
        get => (string)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public bool HasCopyButton
    {
        get => (bool)GetValue(HasCopyButtonProperty);
        set => SetValue(HasCopyButtonProperty, value);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PrompterInformation"/> class.
    /// </summary>
    public PrompterInformation()
    {
        // This builds the element tree from the control's XAML markup.
        InitializeComponent();
    }
}
