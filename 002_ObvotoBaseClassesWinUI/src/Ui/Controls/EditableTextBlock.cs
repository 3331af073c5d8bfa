/*
 * Stacks a text block and a text box in one grid cell and edits in place by swapping their
 * visibility. Every way of starting or ending an edit only sets IsEditing, and its change callback
 * does the work. Entering copies Text into the box, focuses it and selects all of it. Leaving
 * hides the box and commits the trimmed text unless the cancel flag is set. Text, alignment and
 * block style are pushed to the text block whenever any of them changes.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>
/// A text that the user can edit in place: <see cref="StartEditing"/> (or a double tap, or the context menu item
/// named <see cref="ContextMenuEditOptionName"/>) swaps it for a text box. Enter or leaving the box takes the new
/// text and raises <see cref="EditingCompleted"/>; Escape keeps the old one. An empty text is not taken.
/// </summary>
public sealed partial class EditableTextBlock : UserControl
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text), typeof(string), typeof(EditableTextBlock), new PropertyMetadata(string.Empty, (d, _) => ((EditableTextBlock)d).UpdateTextBlock()));

    /// <summary>
    /// Setting IsEditing directly also starts or ends an edit, and this skips the IsEnabled check
    /// in StartEditing.
    /// </summary>
    public static readonly DependencyProperty IsEditingProperty = DependencyProperty.Register(
        nameof(IsEditing), typeof(bool), typeof(EditableTextBlock), new PropertyMetadata(false, (d, e) => ((EditableTextBlock)d).OnIsEditingChanged((bool)e.NewValue)));

    public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register(
        nameof(TextAlignment), typeof(TextAlignment), typeof(EditableTextBlock), new PropertyMetadata(TextAlignment.Left, (d, _) => ((EditableTextBlock)d).UpdateTextBlock()));

    public static readonly DependencyProperty TextBlockStyleProperty = DependencyProperty.Register(
        nameof(TextBlockStyle), typeof(Style), typeof(EditableTextBlock), new PropertyMetadata(null, (d, _) => ((EditableTextBlock)d).UpdateTextBlock()));

    /// <summary>
    /// Has no change callback: the box style is copied at each start of an edit, so a change made
    /// during an edit shows at the next one.
    /// </summary>
    public static readonly DependencyProperty TextBoxStyleProperty = DependencyProperty.Register(
        nameof(TextBoxStyle), typeof(Style), typeof(EditableTextBlock), new PropertyMetadata(null));

    public static readonly DependencyProperty ContextMenuEditOptionNameProperty = DependencyProperty.Register(
        nameof(ContextMenuEditOptionName), typeof(string), typeof(EditableTextBlock), new PropertyMetadata(null, (d, _) => ((EditableTextBlock)d).UpdateContextMenu()));

    private readonly TextBlock _textBlock = new() { TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center };
    /// <summary>
    /// Stays hidden until an edit starts.
    /// </summary>
    private readonly TextBox _textBox = new() { Visibility = Visibility.Collapsed };
    /// <summary>
    /// Set by Escape before IsEditing is cleared, and reset at each start, so that only a cancelled
    /// edit skips the commit.
    /// </summary>
    private bool _isCancelled;

    public EditableTextBlock()
    {
        // Both controls share one cell and overlap, so visibility alone decides which one shows.
        Content = new Grid { Children = { _textBlock, _textBox } };
        _textBlock.DoubleTapped += (_, _) => StartEditing();
        _textBox.KeyDown += OnTextBoxKeyDown;
        // After Enter or Escape, IsEditing is already false, so setting false again on lost focus
        // changes nothing and raises no second callback.
        _textBox.LostFocus += (_, _) => IsEditing = false;
        // Fills the text block once, because a property left at its default never fires its
        // callback.
        UpdateTextBlock();
    }

    /// <summary>Raised when an edit ends with a new text.</summary>
    public event EventHandler<TextChangedExtEventArgs>? EditingCompleted;

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

    public bool IsEditing { get => (bool)GetValue(IsEditingProperty); set => SetValue(IsEditingProperty, value); }

    public TextAlignment TextAlignment { get => (TextAlignment)GetValue(TextAlignmentProperty); set => SetValue(TextAlignmentProperty, value); }

    public Style? TextBlockStyle { get => (Style?)GetValue(TextBlockStyleProperty); set => SetValue(TextBlockStyleProperty, value); }

    public Style? TextBoxStyle { get => (Style?)GetValue(TextBoxStyleProperty); set => SetValue(TextBoxStyleProperty, value); }

    /// <summary>The text of a context menu item that starts editing; without one there is no such item.</summary>
    public string? ContextMenuEditOptionName { get => (string?)GetValue(ContextMenuEditOptionNameProperty); set => SetValue(ContextMenuEditOptionNameProperty, value); }

    public void StartEditing()
    {
        // A disabled control ignores the request.
        if (IsEnabled)
        {
            IsEditing = true;
        }
    }

    private void OnIsEditingChanged(bool isEditing)
    {
        if (isEditing)
        {
            _isCancelled = false;
            _textBox.Style = TextBoxStyle;
            _textBox.Text = Text;
            _textBox.Visibility = Visibility.Visible;
            _textBlock.Visibility = Visibility.Collapsed;
            // Focus comes first, then select-all, so the first keystroke replaces the whole old
            // text.
            _textBox.Focus(FocusState.Programmatic);
            _textBox.SelectAll();
            return;
        }
        _textBox.Visibility = Visibility.Collapsed;
        _textBlock.Visibility = Visibility.Visible;
        // The old text is read before Text is overwritten, so the event carries both values.
        var oldText = Text;
        var newText = _textBox.Text.Trim();
        // For example, old "Mix" and box "  Mix " trim to equal texts, so nothing is raised. A box
        // of only spaces trims to empty and is dropped.
        if (!_isCancelled && newText.Length > 0 && newText != oldText)
        {
            // Setting Text refreshes the text block through its callback before the event fires.
            Text = newText;
            EditingCompleted?.Invoke(this, new TextChangedExtEventArgs(oldText, newText));
        }
    }

    private void OnTextBoxKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key is VirtualKey.Enter or VirtualKey.Escape)
        {
            // The flag is set before IsEditing changes, because the change callback reads it at
            // once.
            _isCancelled = e.Key == VirtualKey.Escape;
            IsEditing = false;
            // Marking the key handled keeps Enter and Escape from reaching parent controls.
            e.Handled = true;
        }
    }

    private void UpdateTextBlock()
    {
        _textBlock.Text = Text;
        _textBlock.TextAlignment = TextAlignment;
        _textBlock.Style = TextBlockStyle;
    }

    private void UpdateContextMenu()
    {
        // A null or empty name leaves ContextFlyout as it was, so a menu built for an earlier name
        // stays.
        if (string.IsNullOrEmpty(ContextMenuEditOptionName))
        {
            return;
        }
        var item = new MenuFlyoutItem { Text = ContextMenuEditOptionName };
        item.Click += (_, _) => StartEditing();
        // Replaces any ContextFlyout set before with a one-item menu.
        ContextFlyout = new MenuFlyout { Items = { item } };
    }
}
