// Stand-in for Microsoft.Xaml.Behaviors.WinUI.Managed: the base of every behavior; attaching stores the object and
// calls OnAttached, detaching calls OnDetaching and forgets it.
using Microsoft.UI.Xaml;

namespace Microsoft.Xaml.Interactivity;

public abstract class Behavior : DependencyObject, IBehavior
{
    public DependencyObject? AssociatedObject { get; private set; }

    public void Attach(DependencyObject associatedObject)
    {
        if (ReferenceEquals(associatedObject, AssociatedObject))
        {
            return;
        }
        if (AssociatedObject is not null)
        {
            throw new InvalidOperationException("The behavior is already attached to another object.");
        }
        AssociatedObject = associatedObject;
        OnAttached();
    }

    public void Detach()
    {
        OnDetaching();
        AssociatedObject = null;
    }

    protected virtual void OnAttached()
    {
    }

    protected virtual void OnDetaching()
    {
    }
}
