/*
 * Picks a style per combo box item: items the predicate accepts get the disabled style, and all
 * others get null, so they keep their default style.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>Gives the items that <see cref="ShouldDisablePredicate"/> picks the <see cref="DisabledStyle"/>.</summary>
public partial class ComboBoxItemDisabledStyleSelector : StyleSelector
{
    public Style? DisabledStyle { get; set; }

    public Func<object, bool>? ShouldDisablePredicate { get; set; }

    /// <summary>
    /// A missing predicate and a false result both give null.
    /// </summary>
    protected override Style? SelectStyleCore(object item, DependencyObject container) =>
        ShouldDisablePredicate?.Invoke(item) == true ? DisabledStyle : null;
}
