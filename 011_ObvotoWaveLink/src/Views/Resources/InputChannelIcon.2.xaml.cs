/*
 * Declares the dependency properties of a channel icon control and two static builders that turn
 * input slots into visual trees. An empty slot becomes a Viewbox around a grid, coloured from the
 * slot's icon description. A channel slot becomes a grid holding a bitmap image, a glyph tile,
 * both or neither, chosen by checks on its glyph icon id. Both layers share one opacity derived
 * from presence.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Views.Resources.Icons;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.UI;

namespace Obvoto.WaveLink.Views.Resources;

public sealed partial class InputChannelIcon : UserControl, INotifyPropertyChanged
{
	public static readonly DependencyProperty SelectedIconProperty = DependencyProperty.Register(
		nameof( SelectedIcon ),
		typeof( Guid ),
		typeof( InputChannelIcon ),
		new PropertyMetadata( Guid.Empty )
	);

	/// <summary>
	/// The default is null, so OnInputChannelsChanged runs only once a collection is assigned.
	/// </summary>
	public static readonly DependencyProperty InputChannelsProperty = DependencyProperty.Register(
		nameof( InputChannels ),
		typeof( ObservableCollection<IAsyncInputDescription> ),
		typeof( InputChannelIcon ),
		new PropertyMetadata( null, OnInputChannelsChanged )
	);

	public static readonly DependencyProperty PresenceProperty = DependencyProperty.Register( nameof( Presence ), typeof( InputPresence ), typeof( InputChannelIcon ), new PropertyMetadata( default( InputPresence ) ) );

	public static readonly DependencyProperty RequestedSizeProperty = DependencyProperty.Register(
		nameof( RequestedSize ),
		typeof( StackSize ),
		typeof( InputChannelIcon ),
		new PropertyMetadata( StackSize.S )
	);

	// Placeholder cell for an input slot that has no channel: a glyph on a coloured background.
	internal static Viewbox CreateEmptyInputIcon( IEmptyInputDescription input )
	{
		// The brushes exist before the null check, so a slot without a description still yields a
		// complete cell.
		var background = new SolidColorBrush();
		var foreground = new SolidColorBrush();
		var glyph = new FontIcon { Foreground = foreground };

		IIconDescription icon = input?.IconDescription;
		if ( icon != null )
		{
			background.Color = icon.Background;
			// A null glyph becomes an empty string rather than being passed on.
			glyph.Glyph = icon.IconGlyph ?? string.Empty;
			foreground.Color = icon.Foreground;
		}

		var cell = new Grid { Background = background };
		cell.Children.Add( glyph );

		return new Viewbox { Child = cell };
	}

	// Cell for a channel: a bitmap or a glyph tile, dimmed while the channel is not present.
	internal static Grid CreateInputIcon( IAsyncInputDescription input )
	{
		var cell = new Grid();
		if ( input == null )
		{
			// Returns an empty grid instead of null, so callers always get an element to add.
			return cell;
		}

		double opacity = ToInputIconOpacity( input.IsPresent );

		if ( HasBitmapIcon( input.GlyphIconId ) )
		{
			cell.Children.Add( new Image
			{
				Name = "CellBitmap",
				Margin = GetImageMargin( input ),
				Opacity = opacity,
				Source = new BitmapImage()
			} );
		}

		// This check is independent of the bitmap check. When both pass, the tile is added second
		// and draws above the image.
		if ( HasGlyphIcon( input.GlyphIconId ) )
		{
			cell.Children.Add( new GlyphIconTile
			{
				Name = "CellGlyph",
				Opacity = opacity
			} );
		}

		return cell;
	}
}
