/*
 * Handle for one download notification, which reports progress and ends as complete, failed or
 * cancelled.
 */
namespace Obvoto.Prompter.VoiceSync.Models;

internal interface IModelDownloadNotification
{
    void ReportProgress(double progress);

    void Complete();

    void Fail();

    void Cancel();
}
