using System.Reflection.Metadata;

#pragma warning disable IDE0079
#pragma warning disable IDE0120
#pragma warning disable CA1416

namespace Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters
{
    /// <summary>
    ///     Stereo Levelmeter
    /// </summary>
    public sealed partial class LevelmeterStereoVertical : LevelmeterStereo
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="LevelmeterStereoVertical" /> class.
        /// </summary>
        public LevelmeterStereoVertical() => InitializeComponent();
    }
}
