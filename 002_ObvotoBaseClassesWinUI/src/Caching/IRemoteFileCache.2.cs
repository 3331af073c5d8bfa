namespace Obvoto.BaseClasses.WinUI.Caching;

/// <summary>
/// Public surface of the remote-file cache: downloads a file from a
/// remote URL into a versioned subdirectory under LocalAppData, or returns
/// the cached local copy without a network call. Consumers describe
/// each download with a <see cref="RemoteFileCacheOptions"/> instance.
/// </summary>
public interface IRemoteFileCache
{
    /// <summary>
    /// Returns a <see cref="Uri"/> pointing to a local copy of the file at
    /// <paramref name="remoteUrl"/>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <paramref name="relativePath"/> is both the lookup key and the
    /// relative path under this feature's sub-folder of <c>LocalAppData</c>
    /// where the file is written. <paramref name="options"/> carries the
    /// remaining behavior: validation rules, download retry, integrity
    /// hashing, and the version-retention strategy. See
    /// <see cref="RemoteFileCacheOptions"/> for the fields and their
    /// defaults.
    /// </para>
    /// <para>
    /// The returned URI is stable across processes (it encodes the
    /// Obvoto directory, the feature sub-folder, and
    /// <paramref name="relativePath"/> only) but the path it points to
    /// changes whenever the file content changes, so callers must re-resolve
    /// the URI on each use.
    /// </para>
    /// <para>
    /// Related fields on <paramref name="options"/> that the UI may want
    /// to consult:
    /// </para>
    /// <list type="bullet">
    ///   <item>
    ///     <description>
    ///     Use <see cref="RemoteFileCacheOptions.ValidationErrorMessageKey"/>
    ///     to look up a localized label when validation fails.
    ///     </description>
    ///   </item>
    /// </list>
    /// </remarks>
    Task<Uri> EnsureAsync(
        string relativePath,
        Uri remoteUrl,
        RemoteFileCacheOptions options,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Removes the cached copy stored under relativePath, the same key that EnsureAsync writes to
    /// and TryResolveLocal resolves. A later TryResolveLocal still returns a URI for that path, but
    /// the file behind it no longer exists until EnsureAsync downloads it again.
    /// </summary>
    void Delete(string relativePath);

    /// <summary>
    /// Returns a local <see cref="Uri"/> for <paramref name="relativePath"/>
    /// without triggering any network activity. Returns <c>null</c> only if
    /// the relative path is invalid (absolute, contains "..", or escapes
    /// the virtual cache root) — distinct cases the caller can reason
    /// about explicitly:
    /// </summary>
    /// <remarks>
    /// <list type="bullet">
    ///   <item>
    ///     <description>
    ///     Expected miss: file has never been cached. Returns a valid URI that points at
    ///     <c>{cacheroot}/{name}/{version}/{relativePath}</c> but the file doesn't exist — the XAML image loader
    ///     will surface that as a missing-image event when it binds the URI. Call
    ///     <see cref="EnsureAsync"/> first, then resolve.
    ///     </description>
    ///   </item>
    ///   <item>
    ///     <description>
    ///     Real failure: path validation rejected the input. Returns <c>null</c>; the caller should treat this as a
    ///     programming error and not attempt download.
    ///     </description>
    ///   </item>
    /// </list>
    /// </remarks>
    Uri? TryResolveLocal(string relativePath);
}
