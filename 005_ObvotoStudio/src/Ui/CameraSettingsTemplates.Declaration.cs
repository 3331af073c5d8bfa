using Microsoft.UI.Xaml;

namespace Obvoto.Studio.Ui
{
    public sealed partial class CameraSettingsTemplates : ResourceDictionary
    {
    }
}
