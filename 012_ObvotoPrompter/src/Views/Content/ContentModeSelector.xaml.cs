/*
 * Lets the user pick a prompter content mode from a list of EnumViewModel items and exposes the
 * choice as the bindable SelectedContentMode property, which defaults to Script. Two paths keep
 * the inner Selector and the property in step. A property change, or OnLoaded, finds the item
 * holding that mode and selects it. A selection change writes that item's value back to the
 * property. OnLoaded repeats the sync for a mode that was set before the list was available.
 */
using System.Collections;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.Prompter.Datatypes.Devices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Content;

internal sealed partial class ContentModeSelector : UserControl
{
    #region Fields | DependencyProperty

    /// <summary>
    /// Strong-typed dependency property for <see cref="ItemsSource"/>
    /// </summary>
    public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register(
            nameof(ItemsSource),
            typeof(IList),
            typeof(ContentModeSelector),
            new PropertyMetadata(null));

    /// <summary>
    /// Strong-typed dependency property for <see cref="SelectedContentMode"/>
    /// </summary>
    public static readonly DependencyProperty SelectedContentModeProperty =
        DependencyProperty.Register(
            nameof(SelectedContentMode),
            typeof(PrompterContentMode),
            typeof(ContentModeSelector),
            new PropertyMetadata(PrompterContentMode.Script, OnSelectedContentModeChanged));

    /// <summary>
    /// Strong-typed dependency property for <see cref="SelectorStyle"/>
    /// </summary>
    public static readonly DependencyProperty SelectorStyleProperty =
        DependencyProperty.Register(
            nameof(SelectorStyle),
            typeof(Style),
            typeof(ContentModeSelector),
            new PropertyMetadata(null));

    #endregion

    #region Properties

    /// <inheritdoc cref="ItemsSourceProperty"/>
    public IList<EnumViewModel<PrompterContentMode>> ItemsSource
    {
        // The property is registered as a plain IList, but this getter casts to the generic list,
        // so any value stored must implement IList<EnumViewModel<PrompterContentMode>>.
        get => (IList<EnumViewModel<PrompterContentMode>>)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    /// <inheritdoc cref="SelectedContentModeProperty"/>
    public PrompterContentMode SelectedContentMode
    {
        get => (PrompterContentMode)GetValue(SelectedContentModeProperty);
        set => SetValue(SelectedContentModeProperty, value);
    }

    /// <inheritdoc cref="SelectorStyleProperty"/>
    public Style SelectorStyle
    {
        get => (Style)GetValue(SelectorStyleProperty);
        set => SetValue(SelectorStyleProperty, value);
    }

    #endregion

    #region Construction

    public ContentModeSelector()
    {
        InitializeComponent();
    }

    #endregion

    #region Event Handler

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        SyncSelectedItem(SelectedContentMode);
    }

    #endregion

    #region Methods | Dependency



    private static void OnSelectedContentModeChanged(
        DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        // NewValue arrives boxed as object, so the pattern check both filters and unboxes it.
        if (d is ContentModeSelector control &&
            e.NewValue is PrompterContentMode mode)
        {
            control.SyncSelectedItem(mode);
        }
    }

    #endregion

    #region Methods

    private void SyncSelectedItem(PrompterContentMode mode)
    {
        // Before the list is set there is nothing to match, so the selection waits for the next
        // mode change or OnLoaded.
        if (ItemsSource is null)
            return;

        // OfType skips entries of other types; if no item holds the mode, item is null and the
        // current selection is left as it was.
        var item = ItemsSource
            .OfType<EnumViewModel<PrompterContentMode>>()
            .FirstOrDefault(vm => vm.Value == mode);

        // Skipping an item that is already selected avoids a needless selection change, which
        // would only write the same mode back to SelectedContentMode.
        if (item is not null && Selector.SelectedItem != item)
        {
            Selector.SelectedItem = item;
        }
    }

    private void OnSelectorSelectionChanged(
        object sender,
        SelectionChangedEventArgs e)
    {
        // A cleared selection is not an EnumViewModel, so SelectedContentMode keeps its last
        // value.
        if (Selector.SelectedItem is EnumViewModel<PrompterContentMode> vm)
        {
            SelectedContentMode = vm.Value;
        }
    }

    #endregion
}
