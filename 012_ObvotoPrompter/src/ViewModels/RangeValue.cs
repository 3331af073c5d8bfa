using System;
using System.Collections.Generic;
using System.Numerics;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.ViewModels;

/// <summary>
/// Represents a numeric value with range semantics and change callback.
/// </summary>
public class RangeValue<T> : ObservableObject where T : struct, INumber<T>
{
    #region Fields

    /// <summary>
    /// The constructor assigns this last, so it is still null while the initial Value is set and
    /// the callback never fires for the starting value.
    /// </summary>
    private readonly Action<T>? _onValueChanged;

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the current value.
    /// </summary>
    public T Value
    {
        get => field;
        set
        {
            // EqualityComparer<T>.Default uses T.Equals, so NaN equals NaN and 0.0
            // equals -0.0. Repeating either value raises no notifications and no callback.
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                OnPropertyChanging();
                field = value;
                // The callback runs after the field is updated but before PropertyChanged, so it
                // sees the new value before bound views refresh.
                OnValueChanged(value);
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Gets or sets the minimum value.
    /// </summary>
    public T Minimum
    {
        get;
        set => SetProperty(ref field, value);
    }

    /// <summary>
    /// Gets or sets the maximum value.
    /// </summary>
    public T Maximum
    {
        get;
        set => SetProperty(ref field, value);
    }

    /// <summary>
    /// Gets or sets the step value.
    /// </summary>
    public T Step
    {
        get;
        set => SetProperty(ref field, value);
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="RangeValue{T}"/> class.
    /// </summary>
    /// <param name="value">The current value.</param>
    /// <param name="minimum">The minimum value.</param>
    /// <param name="maximum">The maximum value.</param>
    /// <param name="step">The step value.</param>
    /// <param name="onValueChanged">Callback invoked when value changes.</param>
    public RangeValue(T value, T minimum, T maximum, T step, Action<T>? onValueChanged = null)
    {
        Value = value;
        Minimum = minimum;
        Maximum = maximum;
        Step = step;
        _onValueChanged = onValueChanged;
    }

    /// <summary>
    /// A range of 0 to 100 in steps of 1, starting at <paramref name="value"/>.
    /// </summary>
    public RangeValue(T value, Action<T>? onValueChanged)
        : this(value, T.Zero, T.CreateChecked(100), T.One, onValueChanged)
    {
    }

    /// <summary>
    /// A range of 0 to 100 in steps of 1, starting at 0.
    /// </summary>
    public RangeValue(Action<T>? onValueChanged = null)
        : this(T.Zero, onValueChanged)
    {
    }

    #endregion

    #region Methods

    /// <summary>
    /// Applies range information from a <see cref="PrompterNumericRange"/> model and raises change notifications.
    /// </summary>
    /// <param name="range">The range model to apply.</param>
    public void ApplyRange(PrompterNumericRange range)
    {
        Minimum = T.CreateChecked(range.Min);
        // A null Max leaves Maximum at its previous value instead of resetting it.
        if (range.Max.HasValue)
        {
            Maximum = T.CreateChecked(range.Max.Value);
        }

        Step = T.CreateChecked(range.Step);
    }

    private void OnValueChanged(T value)
    {
        _onValueChanged?.Invoke(value);
    }

    #endregion
}
