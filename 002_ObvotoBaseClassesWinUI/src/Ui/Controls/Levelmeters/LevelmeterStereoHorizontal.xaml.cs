/*
 * Horizontal stereo level meter control that loads its XAML layout and takes its behavior from
 * LevelmeterStereo.
 */
#nullable enable
namespace Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters {
    public sealed partial class LevelmeterStereoHorizontal : global::Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters.LevelmeterStereo {
        public LevelmeterStereoHorizontal() {
            // Builds the XAML-defined elements, so named parts exist only after this call.
            InitializeComponent();
        }
    }
}
#nullable disable
