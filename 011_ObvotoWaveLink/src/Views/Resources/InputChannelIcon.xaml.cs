/*
 * A WinUI user control that draws an icon for a collection of input channels, sized by a StackSize
 * step. It listens to the collection's CollectionChanged event and to each item's PropertyChanged
 * event. It turns both into its own PropertyChanged events, named after the helper properties and
 * methods that the compiled bindings call, so those values are evaluated again. Subscriptions are
 * made when InputChannels is set or the control loads, and removed on unload or when the
 * collection is replaced. The To... methods map each size step to pixel values for the layout.
 */
using CommunityToolkit.WinUI;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Obvoto.WaveLink.Views.Resources;

public sealed partial class InputChannelIcon : UserControl, INotifyPropertyChanged
{
    public static readonly DependencyProperty SelectedIconProperty =
        DependencyProperty.Register(
            nameof(SelectedIcon),
            typeof(Guid),
            typeof(InputChannelIcon),
            new PropertyMetadata(default)
        );

    public Guid SelectedIcon
    {
        get => (Guid)GetValue(SelectedIconProperty);
        set => SetValue(SelectedIconProperty, value);
    }

    /// <summary>
    /// Setting this property runs OnInputChannelsChanged, which moves the collection and item
    /// subscriptions from the old collection to the new one.
    /// </summary>
    public static readonly DependencyProperty InputChannelsProperty =
        DependencyProperty.Register(
            nameof(InputChannels),
            typeof(ObservableCollection<IAsyncInputDescription>),
            typeof(InputChannelIcon),
            new PropertyMetadata(null, OnInputChannelsChanged)
        );

    public static readonly DependencyProperty PresenceProperty =
        DependencyProperty.Register(
            nameof(Presence),
            typeof(InputPresence),
            typeof(InputChannelIcon),
            new PropertyMetadata(default(InputPresence))
        );

    public static readonly DependencyProperty RequestedSizeProperty =
        DependencyProperty.Register(
            nameof(RequestedSize),
            typeof(StackSize),
            typeof(InputChannelIcon),
            new PropertyMetadata(StackSize.S)
        );

    public ObservableCollection<IAsyncInputDescription>? InputChannels
    {
        get => (ObservableCollection<IAsyncInputDescription>?)GetValue(InputChannelsProperty);
        set => SetValue(InputChannelsProperty, value);
    }

    public InputPresence Presence
    {
        get => (InputPresence)GetValue(PresenceProperty);
        set => SetValue(PresenceProperty, value);
    }

    public StackSize RequestedSize
    {
        get => (StackSize)GetValue(RequestedSizeProperty);
        set => SetValue(RequestedSizeProperty, value);
    }

    /// <summary>
    /// True while OnSourceCollectionChanged is attached to a collection; it stops OnLoaded and
    /// OnInputChannelsChanged from attaching the handler twice.
    /// </summary>
    private bool _isSubscribedToCollectionEvents;

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Items that currently carry OnItemPropertyChanged. Keeping this list lets the handler be
    /// detached from items even after they have left the collection.
    /// </summary>
    private readonly List<IAsyncInputDescription> _subscribedItems = new();

    public InputChannelIcon()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The old collection is released before the new one is attached, then a full refresh runs even
    /// when the new value is null, so bindings show the empty state.
    /// </summary>
    private static void OnInputChannelsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not InputChannelIcon self)
        {
            return;
        }

        if (e.OldValue is ObservableCollection<IAsyncInputDescription> oldCollection)
        {
            self.UnsubscribeFromCollectionEvents(oldCollection);
        }

        if (e.NewValue is ObservableCollection<IAsyncInputDescription> newCollection)
        {
            self.SubscribeToCollectionEvents(newCollection);
        }
        // Null arguments are passed here; the handler never reads its sender or event args.
        self.OnSourceCollectionChanged(null, null!);
    }

    private void OnSourceCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        ResubscribeToItemEvents();
        // The event is raised under the method's name so that bindings calling GetItemAtIndex
        // fetch their items again.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GetItemAtIndex)));
        NotifyFirstItemDerivedProperties();
    }

    private void NotifyFirstItemDerivedProperties()
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsWaveDeviceIcon)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GetFirstItemBackgroundBrush)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FirstItemGlyphIconId)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FirstItemShowsWaveCastBadge)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasSingleGlyphItem)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasSingleBitmapItem)));
    }

    /// <summary>
    /// Only these three item properties change what the first-item helpers return; any other
    /// property name is ignored.
    /// </summary>
    private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(IAsyncInputDescription.GlyphIconId):
            case nameof(IAsyncInputDescription.ShowWaveCastBadge):
            case nameof(RemoteAppInputDescription.UsesLightIconPlate):
                NotifyFirstItemDerivedProperties();
                break;
        }
    }

    /// <summary>
    /// Every recorded item is detached before the current items are attached, so an item that stays
    /// in the collection never ends up with two handlers. A null InputChannels leaves the list
    /// empty.
    /// </summary>
    private void ResubscribeToItemEvents()
    {
        foreach (var item in _subscribedItems)
        {
            item.PropertyChanged -= OnItemPropertyChanged;
        }
        _subscribedItems.Clear();

        foreach (var item in InputChannels ?? new ObservableCollection<IAsyncInputDescription>())
        {
            item.PropertyChanged += OnItemPropertyChanged;
            _subscribedItems.Add(item);
        }
    }

    private void UnsubscribeFromItemEvents()
    {
        foreach (var item in _subscribedItems)
        {
            item.PropertyChanged -= OnItemPropertyChanged;
        }
        _subscribedItems.Clear();
    }

    private void SubscribeToCollectionEvents(ObservableCollection<IAsyncInputDescription>? collection)
    {
        if (collection is null || _isSubscribedToCollectionEvents)
        {
            return;
        }
        _isSubscribedToCollectionEvents = true;
        collection.CollectionChanged += OnSourceCollectionChanged;
        ResubscribeToItemEvents();
    }

    /// <summary>
    /// Item handlers are removed even when the collection handler was never attached.
    /// </summary>
    private void UnsubscribeFromCollectionEvents(ObservableCollection<IAsyncInputDescription>? collection)
    {
        UnsubscribeFromItemEvents();

        if (collection is null || !_isSubscribedToCollectionEvents)
        {
            return;
        }
        _isSubscribedToCollectionEvents = false;
        collection.CollectionChanged -= OnSourceCollectionChanged;
    }

    /// <summary>
    /// Bindings.Initialize restarts the compiled bindings that OnUnloaded stopped. Subscriptions
    /// are made again because unloading dropped them.
    /// </summary>
    private void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        Bindings.Initialize();
        SubscribeToCollectionEvents(InputChannels);
    }

    private void OnUnloaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        Bindings.StopTracking();
        UnsubscribeFromCollectionEvents(InputChannels);
    }

    /// <summary>
    /// Each size helper falls back to the S value for an unlisted StackSize. For example, M gives
    /// an 80 px control, a 60 px glyph and a 28 px badge plate.
    /// </summary>
    internal double ToControlSize(StackSize size) => size switch
    {
        StackSize.S => 36,
        StackSize.M => 80,
        StackSize.L => 160,
        StackSize.XL => 256,
        _ => 36
    };

    internal CornerRadius ToCornerRadius(StackSize size) => size switch
    {
        StackSize.S => new(4),
        StackSize.M => new(8),
        StackSize.L => new(16),
        StackSize.XL => new(26),
        _ => new(4)
    };

    internal double ToItemSpacing(StackSize size) => size switch
    {
        StackSize.S => 2,
        StackSize.M => 4,
        StackSize.L => 8,
        StackSize.XL => 16,
        _ => 2
    };

    internal CornerRadius ToMoreAppsCornerRadius(StackSize size) => size switch
    {
        StackSize.S => new(2),
        StackSize.M => new(4),
        StackSize.L => new(8),
        StackSize.XL => new(8),
        _ => new(2)
    };

    internal double ToMoreAppsTextSize(StackSize size) => size switch
    {
        StackSize.S => 9,
        StackSize.M => 18,
        StackSize.L => 36,
        StackSize.XL => 72,
        _ => 9
    };

    internal double ToIconGlyphSize(StackSize size) => size switch
    {
        StackSize.S => 30,
        StackSize.M => 60,
        StackSize.L => 120,
        StackSize.XL => 192,
        _ => 30
    };

    internal double ToBadgePlateSize(StackSize size) => size switch
    {
        StackSize.S => 14,
        StackSize.M => 28,
        StackSize.L => 56,
        StackSize.XL => 88,
        _ => 14
    };

    internal double ToBadgeGlyphSize(StackSize size) => size switch
    {
        StackSize.S => 10,
        StackSize.M => 20,
        StackSize.L => 40,
        StackSize.XL => 64,
        _ => 10
    };

    internal CornerRadius ToBadgeCornerRadius(StackSize size) => size switch
    {
        StackSize.S => new CornerRadius(4),
        StackSize.M => new CornerRadius(8),
        StackSize.L => new CornerRadius(16),
        StackSize.XL => new CornerRadius(24),
        _ => new CornerRadius(4)
    };

    internal Thickness ToBadgeMargin(StackSize size) => size switch
    {
        StackSize.S => new Thickness(1),
        StackSize.M => new Thickness(3),
        StackSize.L => new Thickness(6),
        StackSize.XL => new Thickness(10),
        _ => new Thickness(1)
    };

    /// <summary>
    /// Inputs that are not present are drawn at 30% opacity.
    /// </summary>
    internal static double ToInputIconOpacity(bool isPresent) => isPresent ? 1 : 0.3;

    /// <summary>
    /// Three items are counted as visible, so a collection of 5 gives "+2".
    /// </summary>
    internal string AdditionalItemsText(int collectionCount) => $"+{collectionCount - 3}";

    internal IAsyncInputDescription? GetItemAtIndex(int index)
    {
        return InputChannels?.ElementAtOrDefault(index);
    }

    /// <summary>
    /// Guid.Empty means there is no glyph, either because the collection is empty or null or
    /// because the first item has no glyph id. Such an item is treated as a bitmap.
    /// </summary>
    internal Guid FirstItemGlyphIconId => InputChannels?.FirstOrDefault()?.GlyphIconId ?? Guid.Empty;

    internal bool FirstItemShowsWaveCastBadge
    {
        get
        {
            var ch = InputChannels;
            return ch?.FirstOrDefault()?.ShowWaveCastBadge ?? false;
        }
    }

    /// <summary>
    /// True only when there is exactly one item, the given icon id is not a custom icon and the
    /// first item has a glyph. HasSingleBitmapItem differs only in needing an empty glyph id, so
    /// the two never hold at the same time.
    /// </summary>
    internal bool HasSingleGlyphItem(int collectionCount, Guid iconId) =>
        collectionCount == 1 && !InputChannelIconLayout.HasCustomIcon(iconId) && FirstItemGlyphIconId != Guid.Empty;

    internal bool HasSingleBitmapItem(int collectionCount, Guid iconId) =>
        collectionCount == 1 && !InputChannelIconLayout.HasCustomIcon(iconId) && FirstItemGlyphIconId == Guid.Empty;

    internal static bool HasGlyphIcon(Guid glyphIconId) => glyphIconId != Guid.Empty;

    internal static bool HasBitmapIcon(Guid glyphIconId) => glyphIconId == Guid.Empty;

    /// <summary>
    /// A custom icon always wins and gives false. Otherwise the result is true for a first item
    /// backed by Wave hardware audio input, or for a remote app item that uses the light icon
    /// plate.
    /// </summary>
    internal bool IsWaveDeviceIcon(Guid iconId)
    {
        if (InputChannelIconLayout.HasCustomIcon(iconId))
        {
            return false;
        }

        if (InputChannels?.FirstOrDefault() is IAudioInputDescription { AudioInput: IWaveHardwareAudioInputModel })
        {
            return true;
        }
        var remote = InputChannels?.FirstOrDefault() as RemoteAppInputDescription;
        return remote is { UsesLightIconPlate: true };
    }

    /// <summary>
    /// Wave device icons sit on a white plate. Returning null leaves the background unset.
    /// </summary>
    internal SolidColorBrush? GetFirstItemBackgroundBrush(Guid iconId) =>
        IsWaveDeviceIcon(iconId) ? new SolidColorBrush(Colors.White) : null;

    /// <summary>
    /// Audio input images are inset by 2 px on each side, and all other descriptions get no margin.
    /// </summary>
    internal static Thickness GetImageMargin(IAsyncInputDescription description) =>
        description is IAudioInputDescription
            ? new Thickness(2)
            : new Thickness(0);
}
