namespace Obvoto.BaseClasses.Core.Update;

/// <summary>
/// Gives separate URIs for app or SDK, device, model and promo updates. Under the contract below, a
/// newly set alpha keyword must appear in these URIs right away.
/// </summary>
public interface IUpdateUrlProvider
{
    Uri UpdateUri { get; } // For app/sdk updates
    Uri DeviceUpdateUri { get; }
    Uri ModelUpdateUri { get; }
    Uri PromoUpdateUri { get; }
    
    /// <summary>
    /// Asynchronously sets the alpha keyword used in update URIs and returns whether the keyword was successfully updated.
    /// </summary>
    /// <remarks>The new update should be immediately reflected in subsequent calls to properties such as UpdateUri and
    /// DeviceUpdateUri.</remarks>
    /// <param name="newAlphaKeyword">The new alpha keyword to set. Cannot be null, empty, or consist only of whitespace.</param>
    /// <param name="cancellationToken">A cancellation token that can be used to cancel the asynchronous operation.</param>
    /// <returns>A task that represents the asynchronous operation. The task result is true if the alpha keyword was successfully set;
    /// otherwise, false.</returns>
    /// <exception cref="ArgumentException">Thrown if newAlphaKeyword is null, empty, or consists only of whitespace.</exception>
    Task<bool> TrySetAlphaKeywordAsync(string newAlphaKeyword, CancellationToken cancellationToken);
}
