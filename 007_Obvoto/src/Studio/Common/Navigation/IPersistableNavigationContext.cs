    /*
     * Lets a navigation context expose a key for persisting it.
     */
    namespace Obvoto.Studio.Common.Navigation;

    public interface IPersistableNavigationContext {
        string PersistenceKey { get; }
    }
