/*
 * Private helpers raise PropertyChanged for this view model, either passing on a prepared event
 * args object or building one from a property name.
 */
namespace Obvoto.WaveLink.ViewModels
{
using System.ComponentModel;

public partial class PreferredInputOutputDeviceViewModel
{
    private void RaisePropertyChanged(global::System.ComponentModel.PropertyChangedEventArgs args)
    {
        PropertyChanged?.Invoke(this, args);
    }

    private void RaisePropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
}
}
