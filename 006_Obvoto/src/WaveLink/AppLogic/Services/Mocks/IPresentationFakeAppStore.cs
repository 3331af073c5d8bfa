namespace Obvoto.WaveLink.AppLogic.Services.Mocks;


/// <summary>
/// The user's fake apps of presentation mode, kept in the settings.
/// </summary>
public interface IPresentationFakeAppStore : IDisposable
{
    IReadOnlyList<PresentationFakeApp> FakeApps { get; }
    event EventHandler? FakeAppsChanged;
    PresentationFakeApp Add(string name, string iconPath);
    void Update(PresentationFakeApp fakeApp);
    void Remove(string id);
}
