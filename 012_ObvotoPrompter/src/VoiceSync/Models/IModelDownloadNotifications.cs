/*
 * Shows model notifications: either an update offer whose action runs the supplied callback, or a
 * handle for a new download.
 */
using System;
using System.Threading.Tasks;

namespace Obvoto.Prompter.VoiceSync.Models;

internal interface IModelDownloadNotifications
{
    void ShowUpdateAvailable(string modelId, string version, string languageName, Func<Task> startUpdate);

    IModelDownloadNotification Start(string modelId, string languageName);
}
