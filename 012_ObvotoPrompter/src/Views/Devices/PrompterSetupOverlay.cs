/*
 * Lays out seven parts, built once in code, in a centred column at most 480 DIPs wide, and maps
 * eight dependency properties onto them. Any property change reruns a single Update, which resets
 * every part's content and visibility from the current values. Parts whose value is null or empty
 * collapse instead of leaving blank space. The action content comes in through the XAML content
 * property and is handed to a presenter as is.
 */
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.Prompter.Views.Devices;

/// <summary>
/// Full-page notice shown over a prompter page while its device can't be used: the device image,
/// a title and description (set through x:Uid), an optional busy ring, the action content given
/// in XAML, a note and a help link.
/// </summary>
[ContentProperty(Name = nameof(Action))]
public sealed partial class PrompterSetupOverlay : UserControl
{
    /// <summary>
    /// Every property uses the same callback, so one change rewrites all parts, not only the part
    /// it belongs to.
    /// </summary>
    public static readonly DependencyProperty ImageProperty = DependencyProperty.Register(nameof(Image), typeof(Uri), typeof(PrompterSetupOverlay), new PropertyMetadata(null, OnChanged));
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(nameof(Title), typeof(string), typeof(PrompterSetupOverlay), new PropertyMetadata(null, OnChanged));
    public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register(nameof(Description), typeof(string), typeof(PrompterSetupOverlay), new PropertyMetadata(null, OnChanged));
    public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(nameof(IsBusy), typeof(bool), typeof(PrompterSetupOverlay), new PropertyMetadata(false, OnChanged));
    public static readonly DependencyProperty ActionProperty = DependencyProperty.Register(nameof(Action), typeof(object), typeof(PrompterSetupOverlay), new PropertyMetadata(null, OnChanged));
    public static readonly DependencyProperty NoteProperty = DependencyProperty.Register(nameof(Note), typeof(string), typeof(PrompterSetupOverlay), new PropertyMetadata(null, OnChanged));
    public static readonly DependencyProperty HelpTextProperty = DependencyProperty.Register(nameof(HelpText), typeof(string), typeof(PrompterSetupOverlay), new PropertyMetadata(null, OnChanged));
    public static readonly DependencyProperty HelpLinkCommandProperty = DependencyProperty.Register(nameof(HelpLinkCommand), typeof(ICommand), typeof(PrompterSetupOverlay), new PropertyMetadata(null, OnChanged));

    private readonly Image _image = new() { MaxHeight = 200, Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform };
    private readonly TextBlock _title = new() { TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center };
    private readonly TextBlock _description = new() { TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center };
    /// <summary>
    /// The ring stays active from creation; IsBusy only toggles whether it is visible.
    /// </summary>
    private readonly ProgressRing _busy = new() { IsActive = true };
    private readonly ContentPresenter _action = new() { HorizontalAlignment = HorizontalAlignment.Center };
    private readonly TextBlock _note = new() { TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center };
    private readonly HyperlinkButton _help = new() { HorizontalAlignment = HorizontalAlignment.Center };

    public PrompterSetupOverlay()
    {
        // If there is no current Application or the resource is missing, TryGetValue does not
        // yield true and the title keeps its default style. Comparing with true also covers the
        // null that the conditional access can produce.
        _title.Style = Application.Current?.Resources.TryGetValue("SubtitleTextBlockStyle", out var style) == true ? style as Style : null;
        Content = new StackPanel
        {
            Spacing = 12,
            MaxWidth = 480,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Children = { _image, _title, _description, _busy, _action, _note, _help },
        };
        // The first Update applies the defaults: image, description, note and help link collapsed,
        // and the busy ring hidden.
        Update();
    }

    public Uri? Image { get => (Uri?)GetValue(ImageProperty); set => SetValue(ImageProperty, value); }
    public string? Title { get => (string?)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public string? Description { get => (string?)GetValue(DescriptionProperty); set => SetValue(DescriptionProperty, value); }
    public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
    public object? Action { get => GetValue(ActionProperty); set => SetValue(ActionProperty, value); }
    public string? Note { get => (string?)GetValue(NoteProperty); set => SetValue(NoteProperty, value); }
    public string? HelpText { get => (string?)GetValue(HelpTextProperty); set => SetValue(HelpTextProperty, value); }
    public ICommand? HelpLinkCommand { get => (ICommand?)GetValue(HelpLinkCommandProperty); set => SetValue(HelpLinkCommandProperty, value); }

    private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((PrompterSetupOverlay)d).Update();

    private void Update()
    {
        // A new BitmapImage is built from the Uri on every Update, whichever property changed.
        _image.Source = Image is null ? null : new BitmapImage(Image);
        _image.Visibility = Image is null ? Visibility.Collapsed : Visibility.Visible;
        // The title stays visible even when empty, unlike the description and the note.
        _title.Text = Title ?? string.Empty;
        _description.Text = Description ?? string.Empty;
        _description.Visibility = string.IsNullOrEmpty(Description) ? Visibility.Collapsed : Visibility.Visible;
        _busy.Visibility = IsBusy ? Visibility.Visible : Visibility.Collapsed;
        // Action is passed on as set; null leaves the presenter empty.
        _action.Content = Action;
        _note.Text = Note ?? string.Empty;
        _note.Visibility = string.IsNullOrEmpty(Note) ? Visibility.Collapsed : Visibility.Visible;
        // HelpText only labels the link, so a command without text shows the link with no label.
        _help.Content = HelpText;
        _help.Command = HelpLinkCommand;
        // The help link shows only when it has a command to run.
        _help.Visibility = HelpLinkCommand is null ? Visibility.Collapsed : Visibility.Visible;
    }
}
