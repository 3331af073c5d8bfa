/// <summary>
/// Empty class whose only member is a no-argument constructor.
/// </summary>
public class EWLWPluginManager_API {
  public EWLWPluginManager_API() {
  }

}
