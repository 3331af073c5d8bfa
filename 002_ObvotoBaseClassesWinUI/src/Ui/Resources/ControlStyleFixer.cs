using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources;

/// <summary>Attached properties that make up for styling quirks of WinUI controls.</summary>
public static class ControlStyleFixer
{
    /// <summary>
    /// Opens an <see cref="Expander"/> once it is loaded: an expander that starts out expanded before then doesn't
    /// lay out its content as open.
    /// </summary>
    public static readonly DependencyProperty FixExpanderInitialExpandedProperty = DependencyProperty.RegisterAttached(
        "FixExpanderInitialExpanded", typeof(bool), typeof(ControlStyleFixer), new PropertyMetadata(false, OnFixExpanderInitialExpandedChanged));

    public static bool GetFixExpanderInitialExpanded(DependencyObject element) => (bool)element.GetValue(FixExpanderInitialExpandedProperty);

    public static void SetFixExpanderInitialExpanded(DependencyObject element, bool expanded) => element.SetValue(FixExpanderInitialExpandedProperty, expanded);

    private static void OnFixExpanderInitialExpandedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not Expander expander || e.NewValue is not true)
        {
            return;
        }
        void OnLoaded(object sender, RoutedEventArgs args)
        {
            expander.Loaded -= OnLoaded;
            if (GetFixExpanderInitialExpanded(expander))
            {
                expander.IsExpanded = true;
            }
        }
        expander.Loaded += OnLoaded;
    }
}
