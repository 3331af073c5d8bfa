// Stand-in for Microsoft.Xaml.Behaviors.WinUI.Managed: what a behavior offers to the collection that attaches it.
using Microsoft.UI.Xaml;

namespace Microsoft.Xaml.Interactivity;

public interface IBehavior
{
    DependencyObject? AssociatedObject { get; }

    void Attach(DependencyObject associatedObject);

    void Detach();
}
