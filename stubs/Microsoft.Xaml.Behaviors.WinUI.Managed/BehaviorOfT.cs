// Stand-in for Microsoft.Xaml.Behaviors.WinUI.Managed: a behavior typed to the kind of object it attaches to.
using Microsoft.UI.Xaml;

namespace Microsoft.Xaml.Interactivity;

public abstract class Behavior<T> : Behavior where T : DependencyObject
{
    public new T AssociatedObject => (T)base.AssociatedObject!;
}
