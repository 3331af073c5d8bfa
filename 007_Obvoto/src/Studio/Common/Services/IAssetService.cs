    /*
     * Asset contract: load a cached manifest, refresh it with cancellation, signal
     * ManifestApplied, and ensure a file exists from a URL and SHA-256 hash.
     */
    namespace Obvoto.Studio.Common.Services;

    public interface IAssetService {
        event EventHandler ManifestApplied;
        void LoadCachedManifest();
        Task RefreshManifestAsync(CancellationToken cancellationToken = default);
        Task<bool> EnsureFileAvailableAsync(string filePath, string downloadUrl, string sha256, CancellationToken cancellationToken = default);
    }
