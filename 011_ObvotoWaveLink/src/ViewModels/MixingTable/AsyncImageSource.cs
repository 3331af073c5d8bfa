/*
 * Exposes one image URI, given directly or derived from an audio device's info, through the
 * asynchronous image-source interface; the URI is fixed at construction.
 */
using System;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.DataTypes;
using Windows.ApplicationModel.DataTransfer;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public class AsyncImageSource : ObservableObject, Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource
{
    public AsyncImageSource(Obvoto.WaveLink.AppLogic.Datatypes.Records.AudioDeviceInfo AudioDeviceInfo)
    {
        Source = Obvoto.WaveLink.DataTypes.AudioDeviceInfoExtension.ToDeviceImage(AudioDeviceInfo, null);
    }
    public System.Uri Source
    {
        get;
    }
    public AsyncImageSource(System.Uri uri)
    {
        Source = uri;
    }

    /// <summary>
    /// Nothing is loaded here: the stored URI comes back as an already completed task.
    /// </summary>
    public System.Threading.Tasks.Task<System.Uri> LoadSourceAsync()
    {
        return System.Threading.Tasks.Task.FromResult<System.Uri>(Source);
    }
}
