/*
 * Splits storage change notification into a publishing side and a subscribing event side.
 */
using System;

namespace Obvoto.Prompter.VoiceSync.Models;

internal interface IVoiceSyncStorageChangePublisher
{
    void PublishStorageChanged();
}

internal interface IVoiceSyncStorageChangeSubscriber
{
    event EventHandler StorageChanged;
}
