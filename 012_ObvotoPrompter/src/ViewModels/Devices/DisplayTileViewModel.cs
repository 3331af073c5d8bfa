/*
 * Holds one display's tile state for binding: identity and resolution are fixed at construction,
 * while the generated observable properties raise change notifications, and IsAccented is
 * re-notified whenever IsPrompter or IsCurrentTarget changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.UI;

namespace Obvoto.Prompter.ViewModels.Devices {
    public sealed partial class DisplayTileViewModel : ObservableObject {
        public string DisplayDeviceId { get; }
        public DisplayId DisplayId { get; }
        public bool IsPrimary { get; }
        public string Resolution { get; }

        [ObservableProperty]
        public partial int Number { get; set; }

        [ObservableProperty]
        public partial string Name { get; set; }

        /// <summary>
        /// Also raises PropertyChanged for IsAccented, because that computed property cannot notify
        /// by itself.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsAccented))]
        public partial bool IsPrompter { get; set; }

        [ObservableProperty]
        public partial bool IsCompact { get; set; }

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsAccented))]
        public partial bool IsCurrentTarget { get; set; }

        /// <summary>
        /// True if either flag is set; for example, IsPrompter false and IsCurrentTarget true gives
        /// true.
        /// </summary>
        public bool IsAccented => IsPrompter || IsCurrentTarget;

        [ObservableProperty]
        public partial double X { get; set; }

        [ObservableProperty]
        public partial double Y { get; set; }

        [ObservableProperty]
        public partial double Width { get; set; }

        [ObservableProperty]
        public partial double Height { get; set; }

        internal DisplayTileViewModel(string displayDeviceId, bool isPrimary, int pixelWidth, int pixelHeight, DisplayId displayId) {
            DisplayDeviceId = displayDeviceId;
            DisplayId = displayId;
            IsPrimary = isPrimary;
            // For example, 1920 and 1080 become "1920×1080"; the text is set once and never
            // updated.
            Resolution = $"{pixelWidth}×{pixelHeight}";
            // Starts empty so Name is never null before a caller sets it.
            Name = string.Empty;
        }
    }
}
