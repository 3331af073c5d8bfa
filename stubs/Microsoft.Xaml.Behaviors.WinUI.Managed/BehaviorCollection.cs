// Stand-in for Microsoft.Xaml.Behaviors.WinUI.Managed: the behaviors of one object; a behavior added after the
// collection is attached is attached at once, a removed one is detached.
using System.Collections.ObjectModel;
using Microsoft.UI.Xaml;

namespace Microsoft.Xaml.Interactivity;

/// <summary>
/// Attaches and detaches its behaviors together with itself. Unlike the library's collection, this
/// one accepts the same behavior twice and makes no check of its own before attaching to a second
/// object.
/// </summary>
public sealed class BehaviorCollection : Collection<DependencyObject>
{
    public DependencyObject? AssociatedObject { get; private set; }

    public void Attach(DependencyObject associatedObject)
    {
        if (ReferenceEquals(associatedObject, AssociatedObject))
        {
            return;
        }
        AssociatedObject = associatedObject;
        foreach (var item in this)
        {
            ((IBehavior)item).Attach(associatedObject);
        }
    }

    public void Detach()
    {
        foreach (var item in this)
        {
            ((IBehavior)item).Detach();
        }
        AssociatedObject = null;
    }

    protected override void InsertItem(int index, DependencyObject item)
    {
        if (item is not IBehavior behavior)
        {
            throw new InvalidOperationException("Only IBehavior items can be added.");
        }
        base.InsertItem(index, item);
        if (AssociatedObject is not null)
        {
            behavior.Attach(AssociatedObject);
        }
    }

    protected override void RemoveItem(int index)
    {
        if (AssociatedObject is not null)
        {
            ((IBehavior)this[index]).Detach();
        }
        base.RemoveItem(index);
    }

    protected override void ClearItems()
    {
        if (AssociatedObject is not null)
        {
            foreach (var item in this)
            {
                ((IBehavior)item).Detach();
            }
        }
        base.ClearItems();
    }
}
