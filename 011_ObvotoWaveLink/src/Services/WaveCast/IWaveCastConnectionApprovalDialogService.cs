using Obvoto.WaveLink.Views.WaveCast;
using System.Threading.Tasks;

namespace Obvoto.WaveLink.Services.WaveCast;

/// <summary>
/// Shows the "WaveCast Local access request" dialog — the first-connection approval surface
/// for a WaveCast Local/Remote peer — as an overlay on the main window.
/// </summary>
public interface IWaveCastConnectionApprovalDialogService
{
    /// <summary>
    /// Shows the dialog for a requesting peer; resolves with the chosen option.
    /// </summary>
    /// <param name="remoteName">The requesting peer's name; display-only.</param>
    /// <param name="peerDisplayName">The peer's connection name; display-only.</param>
    Task<WaveCastFirstConnectionChoice> ShowAsync(string remoteName, string peerDisplayName);

    /// <summary>
    /// Closes the dialog when showing.
    /// </summary>
    void DismissIfOpen();
}
