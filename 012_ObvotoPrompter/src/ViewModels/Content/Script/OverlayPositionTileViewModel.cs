using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Prompter.Rendering;
using Microsoft.UI.Xaml;


namespace Obvoto.Prompter.ViewModels.Content.Script;


/// <summary>
/// ViewModel for a single overlay position tile.
/// </summary>
public partial class OverlayPositionTileViewModel : ObservableObject
{
	/// <summary>
	/// Set by the owner; selecting a tile only reports its position and leaves IsSelected to the
	/// owner to update.
	/// </summary>
	private readonly Action<PrompterOverlayPosition> _onSelect;

	/// <summary>
	/// Gets the overlay position represented by this tile.
	/// </summary>
	public PrompterOverlayPosition Position { get; }

	/// <summary>
	/// Gets a value indicating whether this tile's position is the currently selected one.
	/// </summary>
	[ObservableProperty]
	private bool _isSelected;

	/// <summary>
	/// Gets the horizontal alignment of the embedded position preview line.
	/// </summary>
	public HorizontalAlignment LineHorizontalAlignment { get; }

	/// <summary>
	/// Gets the vertical alignment of the embedded position preview line.
	/// </summary>
	public VerticalAlignment LineVerticalAlignment { get; }

	/// <summary>
	/// Initializes a new instance of the <see cref="OverlayPositionTileViewModel"/> class.
	/// </summary>
	/// <param name="position">The overlay position this tile represents.</param>
	/// <param name="onSelect">Invoked with the tile's position when the tile is selected.</param>
	internal OverlayPositionTileViewModel(PrompterOverlayPosition position, Action<PrompterOverlayPosition> onSelect)
	{
		_onSelect = onSelect;
		Position = position;
		// Alignments are fixed at construction because a tile's position never changes.
		LineHorizontalAlignment = ToHorizontalAlignment(position);
		LineVerticalAlignment = ToVerticalAlignment(position);
	}

	/// <summary>
	/// Selects this tile's overlay position.
	/// </summary>
	[RelayCommand]
	private void Select()
	{
		// Does not set IsSelected itself; the callback is expected to update all tiles so only one
		// is highlighted.
		_onSelect(Position);
	}

	/// <summary>
	/// Translates an overlay position to its horizontal alignment within a grid cell.
	/// </summary>
	/// <param name="position">The overlay position to translate.</param>
	/// <returns>The horizontal alignment that keeps the widget anchored to the chosen position.</returns>
	public static HorizontalAlignment ToHorizontalAlignment(PrompterOverlayPosition position) => position switch
	{
		PrompterOverlayPosition.TopLeft or PrompterOverlayPosition.BottomLeft => HorizontalAlignment.Left,
		PrompterOverlayPosition.TopRight or PrompterOverlayPosition.BottomRight => HorizontalAlignment.Right,
		_ => HorizontalAlignment.Center,
	};

	/// <summary>
	/// Translates an overlay position to its vertical alignment within a grid cell.
	/// </summary>
	/// <param name="position">The overlay position to translate.</param>
	/// <returns>The vertical alignment that keeps the widget anchored to the chosen position.</returns>
	public static VerticalAlignment ToVerticalAlignment(PrompterOverlayPosition position) => position switch
	{
		PrompterOverlayPosition.TopLeft or PrompterOverlayPosition.TopCenter or PrompterOverlayPosition.TopRight => VerticalAlignment.Top,
		_ => VerticalAlignment.Bottom,
	};
}
