/*
 * Wraps an icon description for selection in a list. Every description property forwards to the
 * wrapped icon. Only IsSelected, generated by the toolkit with change notification, belongs to
 * this class.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Windows.UI;

namespace Obvoto.WaveLink.Views.Resources.Icons
{
    public partial class SelectableIcon : ObservableObject, ISelectableIcon, IIconDescription
    {
        private IIconDescription _icon;
        [ObservableProperty]
        private bool _isSelected;

        public SelectableIcon(IIconDescription icon)
        {
            _icon = icon;
        }

        public Guid Id => _icon.Id;

        public string Name => _icon.Name;

        public string IconGlyph => _icon.IconGlyph;

        public Color Background => _icon.Background;

        public Color Foreground => _icon.Foreground;
    }
}
