/*
 * A WinUI user control that displays a stack of input descriptions taken from the Source
 * collection and scales its layout by RequestedSize. When Source is replaced, OnSourceChanged
 * moves the CollectionChanged handler from the old collection to the new one. OnLoaded and
 * OnUnloaded start and stop the compiled bindings and attach or detach that same handler. One flag
 * guards against attaching it twice. Every collection change raises PropertyChanged for
 * GetItemAtIndex so that bindings calling that method are evaluated again.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.WinUI;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.Resources.Stack;

public sealed partial class InputImageStack : UserControl, INotifyPropertyChanged
{
    /// <summary>
    /// One flag per control, not per collection, so a new collection can only be subscribed after
    /// the previous one has been unsubscribed and the flag cleared.
    /// </summary>
    private bool _isSubscribedToCollectionEvents;

    /// <summary>
    /// Raised only from OnSourceCollectionChanged, always with the name GetItemAtIndex.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Defaults to null; OnSourceChanged runs on every assignment of a different value.
    /// </summary>
    public static readonly DependencyProperty SourceProperty =
        DependencyProperty.Register(
            nameof(Source), 
            typeof(ObservableCollection<IAsyncInputDescription>), 
            typeof(InputImageStack), 
            new PropertyMetadata(null, OnSourceChanged)); 
    
    /// <summary>
    /// Defaults to StackSize.S, which is the smallest of the size mappings below.
    /// </summary>
    public static readonly DependencyProperty RequestedSizeProperty = 
        DependencyProperty.Register(
            nameof(RequestedSize), 
            typeof(StackSize), 
            typeof(InputImageStack), 
            new PropertyMetadata(StackSize.S));
    
    public ObservableCollection<IAsyncInputDescription>? Source
    {
        get { return (ObservableCollection<IAsyncInputDescription>?)GetValue(SourceProperty); }
        set { SetValue(SourceProperty, value); }
    }

    public StackSize RequestedSize
    {
        get { return (StackSize)GetValue(RequestedSizeProperty); }
        set { SetValue(RequestedSizeProperty, value); }
    }
    
    public InputImageStack()
    {
        this.InitializeComponent();
    }
    
    private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not InputImageStack control)
        {
            return;
        }
        
        // Unsubscribe from the old collection if it exists
        if (e.OldValue is ObservableCollection<IAsyncInputDescription> oldCollection)
        {
            // Runs before subscribing, so the shared flag is cleared and the new collection is not
            // rejected as already subscribed.
            control.UnsubscribeFromCollectionEvents(oldCollection);
        }
        
        // Subscribe to the new collection if it exists
        if (e.NewValue is ObservableCollection<IAsyncInputDescription> newCollection)
        {
            control.SubscribeToCollectionEvents(newCollection);
        }
    }

    /// <summary>
    /// Fires for any change (add, remove, replace, move or reset) without inspecting e, so bindings
    /// refresh even when unaffected indices stay the same.
    /// </summary>
    private void OnSourceCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Notify that the GetItemAtIndex function should be recalculated
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(GetItemAtIndex)));
    }
    
    // Request size conversion:
    private double ToRequestedSize(StackSize size)
    {
        // For example, StackSize.M yields 80. Any value outside the four handled cases throws
        // ArgumentOutOfRangeException.
        return size switch
        {
            StackSize.S => 40,
            StackSize.M => 80,
            StackSize.L => 160,
            StackSize.XL => 256,
            _ => throw new ArgumentOutOfRangeException(nameof(size))
        };
    }

    private double ToItemSpacing(StackSize size)
    {
        return size switch
        {
            StackSize.S => 2,
            StackSize.M => 4,
            StackSize.L => 8,
            StackSize.XL => 16,
            _ => throw new ArgumentOutOfRangeException(nameof(size))
        };
    }

    private double ToMoreAppsTextSize(StackSize size)
    {
        return size switch
        {
            StackSize.S => 9,
            StackSize.M => 18,
            StackSize.L => 36,
            StackSize.XL => 72,
            _ => throw new ArgumentOutOfRangeException(nameof(size))
        };
    }
    
    /// <summary>
    /// L and XL share a radius of 8, so the radius stops growing after L.
    /// </summary>
    private CornerRadius ToMoreAppsCornerRadius(StackSize size)
    {
        return size switch
        {
            StackSize.S => new CornerRadius(2),
            StackSize.M => new CornerRadius(4),
            StackSize.L => new CornerRadius(8),
            StackSize.XL => new CornerRadius(8),
            _ => throw new ArgumentOutOfRangeException(nameof(size))
        };
    }
    
    // Main logic ----------------
    
    // Determines whether the channel input is present - if it's not, the opacity of the channel input icon is reduced.
    internal static double ToInputIconOpacity(bool isPresent) => isPresent ? 1.0 : 0.8;
    
    // Collection Count Logic
    private bool HasCount(int collectionCount, int expectedCount) => collectionCount == expectedCount;
    /// <summary>
    /// With five items, HasAtLeastCount(5, 4) is true and AdditionalItemsText(5) gives "+2", since
    /// 5 - 3 = 2.
    /// </summary>
    private bool HasAtLeastCount(int collectionCount, int expectedCount) => collectionCount >= expectedCount;

    // String shown once more than four items are in the stack request
    private string AdditionalItemsText(int collectionCount) => $"+{collectionCount - 3}";

    // Method is used within the xaml - we handle the case of provided a null list.
    private IAsyncInputDescription? GetItemAtIndex(IList<IAsyncInputDescription>? list, int index) => list?.ElementAtOrDefault(index);

    private void SubscribeToCollectionEvents(ObservableCollection<IAsyncInputDescription>? collection)
    {
        // A null collection leaves the flag unchanged. A second call while already subscribed does
        // nothing, so the handler is never attached twice.
        if (collection == null || _isSubscribedToCollectionEvents)
        {
            return;
        }

        _isSubscribedToCollectionEvents = true;
        collection.CollectionChanged += OnSourceCollectionChanged;
    }
    
    private void UnsubscribeFromCollectionEvents(ObservableCollection<IAsyncInputDescription>? collection)
    {
        // Skips detaching when the flag is clear, so calling this after OnUnloaded or for a
        // collection that was never subscribed does nothing.
        if (collection == null || !_isSubscribedToCollectionEvents)
        {
            return;
        }
        
        _isSubscribedToCollectionEvents = false;
        collection.CollectionChanged -= OnSourceCollectionChanged;
    }
    
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Loaded can fire again after Unloaded, so bindings are reinitialised here and the current
        // Source is resubscribed.
        Bindings.Initialize();
        SubscribeToCollectionEvents(Source);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Stops binding updates and detaches the handler, so a collection that outlives the
        // control no longer calls into it.
        Bindings.StopTracking();
        UnsubscribeFromCollectionEvents(Source);
    }
}
