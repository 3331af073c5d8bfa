/*
 * Renders a small HTML subset into a TextBlock's inlines. Either attached property triggers a full
 * rebuild, which walks the tag matches from left to right. Decoded text between tags becomes runs,
 * and bold, italic and hyperlink spans are kept on a stack, so that later content lands inside the
 * innermost open span.
 */
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources;

/// <summary>
/// <c>HtmlText</c> fills a text block from a little HTML: &lt;b&gt;, &lt;i&gt;, &lt;br&gt; and &lt;a href&gt;; a
/// click on a link runs <c>HtmlLinkCommand</c> with the link's href.
/// </summary>
public static partial class TextBlockExtensions
{
    public static readonly DependencyProperty HtmlTextProperty = DependencyProperty.RegisterAttached(
        "HtmlText", typeof(string), typeof(TextBlockExtensions), new PropertyMetadata(null, OnChanged));

    public static readonly DependencyProperty HtmlLinkCommandProperty = DependencyProperty.RegisterAttached(
        "HtmlLinkCommand", typeof(ICommand), typeof(TextBlockExtensions), new PropertyMetadata(null, OnChanged));

    public static string? GetHtmlText(DependencyObject element) => (string?)element.GetValue(HtmlTextProperty);

    public static void SetHtmlText(DependencyObject element, string? value) => element.SetValue(HtmlTextProperty, value);

    public static ICommand? GetHtmlLinkCommand(DependencyObject element) => (ICommand?)element.GetValue(HtmlLinkCommandProperty);

    public static void SetHtmlLinkCommand(DependencyObject element, ICommand? value) => element.SetValue(HtmlLinkCommandProperty, value);

    /// <summary>
    /// Group 1 is the optional slash, group 2 the tag name, and group 3 the rest of the tag up to
    /// '&gt;'. Any other tag is not matched, so it stays in the decoded text as written.
    /// </summary>
    [GeneratedRegex(@"<(/?)(b|i|a|br)\b([^>]*)>", RegexOptions.IgnoreCase)]
    private static partial Regex TagPattern();

    [GeneratedRegex(@"href\s*=\s*[""']([^""']*)[""']", RegexOptions.IgnoreCase)]
    private static partial Regex HrefPattern();

    /// <summary>
    /// Runs for either property, so changing only the command also rebuilds the inlines, and the
    /// new links capture the current command.
    /// </summary>
    private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not TextBlock textBlock)
        {
            return;
        }
        textBlock.Inlines.Clear();
        var html = GetHtmlText(textBlock);
        if (string.IsNullOrEmpty(html))
        {
            return;
        }
        var command = GetHtmlLinkCommand(textBlock);
        // The open spans, innermost last; text goes into the innermost one.
        var open = new Stack<Span>();
        var position = 0;
        foreach (Match tag in TagPattern().Matches(html))
        {
            // This is the text before the tag. For '<b>x</b>' at position 0 the first run is
            // empty, and Add drops it.
            Add(textBlock, open, new Run { Text = WebUtility.HtmlDecode(html[position..tag.Index]) });
            position = tag.Index + tag.Length;
            var name = tag.Groups[2].Value.ToLowerInvariant();
            if (name == "br")
            {
                Add(textBlock, open, new LineBreak());
            }
            else if (tag.Groups[1].Value == "/")
            {
                // A closing tag pops the innermost span whatever its name. A stray closing tag
                // with nothing open is ignored.
                if (open.Count > 0)
                {
                    open.Pop();
                }
            }
            else
            {
                Span span = name switch
                {
                    "b" => new Bold(),
                    "i" => new Italic(),
                    _ => CreateLink(HrefPattern().Match(tag.Groups[3].Value).Groups[1].Value, command),
                };
                Add(textBlock, open, span);
                open.Push(span);
            }
        }
        // This is the text after the last tag. Tags left unclosed keep it inside them.
        Add(textBlock, open, new Run { Text = WebUtility.HtmlDecode(html[position..]) });
    }

    private static void Add(TextBlock textBlock, Stack<Span> open, Inline inline)
    {
        if (inline is Run { Text.Length: 0 })
        {
            return;
        }
        if (open.TryPeek(out var parent))
        {
            parent.Inlines.Add(inline);
        }
        else
        {
            textBlock.Inlines.Add(inline);
        }
    }

    private static Hyperlink CreateLink(string href, ICommand? command)
    {
        var link = new Hyperlink();
        link.Click += (_, _) =>
        {
            if (command?.CanExecute(href) == true)
            {
                command.Execute(href);
            }
        };
        return link;
    }
}
