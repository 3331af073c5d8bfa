using Microsoft.Windows.AppLifecycle;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;

// This was needed since IDisposable is implemented for dispose on service providers
public interface IInitializable : IDisposable
{
    /// <summary>
    /// Dispose comes from IDisposable so a service provider disposing its services also reaches
    /// initializable ones.
    /// </summary>
    Task InitializeAsync(AppActivationArguments args);
}
