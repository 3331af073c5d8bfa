/*
 * Presents a hardware audio input model as a mixing-table entry whose name and presence are read
 * straight from the model. A weak event listener on the model's PropertyChanged turns Name and
 * IsHardwareDevicePresent changes into notifications for this object's own Name and IsPresent.
 * Those notifications are enqueued on the dispatcher queue.
 */
using System.ComponentModel;
using CommunityToolkit.WinUI.Helpers;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.DataTypes;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public class AudioInputDescription : ObservableObject, IAudioInputDescription
{
    private readonly IDispatcherQueueWrapper _dispatcherQueue;

    public IAsyncImageSource AsyncImage { get; }
    public string Name => AudioInput.Name;
    public bool IsPresent => AudioInput.IsHardwareDevicePresent;

    public InputGroupType GroupType => InputGroupType.HardwareDevices;

    public string GroupName => GroupType.ToString();
   
    public string GroupHeader => GroupName;
    public IHardwareAudioInputModel AudioInput { get; }

    /// <summary>
    /// Uses the shared default device image selector.
    /// </summary>
    public AudioInputDescription(IHardwareAudioInputModel model, IDispatcherQueueWrapper dispatcherQueue)
        : this(model, dispatcherQueue, ViewModels.ObvotoDevice.DeviceImageSelector.DefaultInstance)
    {
    }

    public AudioInputDescription(IHardwareAudioInputModel model, IDispatcherQueueWrapper dispatcherQueue,
        ViewModels.ObvotoDevice.DeviceImageSelector selector)
    {
        AudioInput = model;
        _dispatcherQueue = dispatcherQueue;
        // The image is chosen once from the device type. Changes to the model later do not replace
        // it.
        AsyncImage = new AsyncImageSource(AudioInput.WaveDeviceType.ToDeviceImage(selector));

        // The weak listener lets this description be collected while the model is still alive.
        // OnDetachAction unsubscribes the handler from the model.
        AudioInput.PropertyChanged += new WeakEventListener<AudioInputDescription, object, PropertyChangedEventArgs>(this)
        {
            OnEventAction = static (instance, source, eventArgs) => instance.OnAudioInputPropertyChanged(source, eventArgs),
            OnDetachAction = (weakEventListener) => model.PropertyChanged -= weakEventListener.OnEvent
        }.OnEvent;
    }
    
    /// <summary>
    /// Property names other than these two are ignored, so no other notifications are forwarded.
    /// </summary>
    private void OnAudioInputPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IHardwareAudioInputModel.IsHardwareDevicePresent))
        {
            _dispatcherQueue.TryEnqueue((() => OnPropertyChanged(nameof(IsPresent))));
        }
        else if (e.PropertyName == nameof(IHardwareAudioInputModel.Name))
        {
            _dispatcherQueue.TryEnqueue((() => OnPropertyChanged(nameof(Name))));
        }
    }
}
