/*
 * Holds a tile's settings as dependency properties so markup can set, bind or style them: an icon
 * identifier, a badge flag and a size. The wrappers only read and write the registered values and
 * add no logic.
 */
using Obvoto.WaveLink.Views.Resources.Converters;
using Obvoto.WaveLink.Views.Resources.Icons;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;

namespace Obvoto.WaveLink.Views.Resources
{
    public sealed partial class GlyphIconTile : UserControl
    {
        /// <summary>
        /// Defaults to Guid.Empty until a caller assigns an icon.
        /// </summary>
        public static readonly DependencyProperty IconIdProperty =
            DependencyProperty.Register(nameof(IconId), typeof(Guid), typeof(GlyphIconTile),
                new PropertyMetadata(Guid.Empty));

        /// <summary>
        /// The badge flag starts false.
        /// </summary>
        public static readonly DependencyProperty ShowWaveCastBadgeProperty =
            DependencyProperty.Register(nameof(ShowWaveCastBadge), typeof(bool), typeof(GlyphIconTile),
                new PropertyMetadata(false));

        /// <summary>
        /// Tile width and height. NaN (default) leaves the size unset.
        /// </summary>
        public static readonly DependencyProperty TileSizeProperty =
            DependencyProperty.Register(nameof(TileSize), typeof(double), typeof(GlyphIconTile),
                new PropertyMetadata(double.NaN));

        public Guid IconId
        {
            // The cast cannot fail because the property is registered with the Guid type.
            get => (Guid)GetValue(IconIdProperty);
            set => SetValue(IconIdProperty, value);
        }

        public bool ShowWaveCastBadge
        {
            get => (bool)GetValue(ShowWaveCastBadgeProperty);
            set => SetValue(ShowWaveCastBadgeProperty, value);
        }

        public double TileSize
        {
            get => (double)GetValue(TileSizeProperty);
            set => SetValue(TileSizeProperty, value);
        }

        public GlyphIconTile()
        {
            // This loads the control's markup and must run before its named parts are used.
            InitializeComponent();
        }
    }
}
