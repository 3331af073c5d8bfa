// Stand-in for Microsoft.Xaml.Behaviors.WinUI.Managed: the Behaviors attached property; the collection is made on
// first access and attached to its object.
using Microsoft.UI.Xaml;

namespace Microsoft.Xaml.Interactivity;

public static class Interaction
{
    public static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
        "Behaviors", typeof(BehaviorCollection), typeof(Interaction), new PropertyMetadata(null, OnBehaviorsChanged));

    /// <summary>
    /// Unlike the library, never detaches on Unloaded or reattaches on Loaded.
    /// </summary>
    public static BehaviorCollection GetBehaviors(DependencyObject obj)
    {
        var behaviors = (BehaviorCollection?)obj.GetValue(BehaviorsProperty);
        if (behaviors is null)
        {
            behaviors = new BehaviorCollection();
            obj.SetValue(BehaviorsProperty, behaviors);
        }
        return behaviors;
    }

    public static void SetBehaviors(DependencyObject obj, BehaviorCollection value) => obj.SetValue(BehaviorsProperty, value);

    private static void OnBehaviorsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        (args.OldValue as BehaviorCollection)?.Detach();
        (args.NewValue as BehaviorCollection)?.Attach(sender);
    }
}
