using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.ViewModels;

/// <summary>
/// Represents a numeric value with range semantics and change callback.
/// </summary>
public class RangeValue : ObservableObject
{
    #region Fields

    /// <summary>
    /// The constructor assigns this last, so it is still null while the initial Value is set and
    /// the callback never fires for the starting value.
    /// </summary>
    private readonly Action<double> _onValueChanged;

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the current value.
    /// </summary>
    public double Value
    {
        get => field;
        set
        {
            // EqualityComparer<double>.Default uses double.Equals, so NaN equals NaN and 0.0
            // equals -0.0. Repeating either value raises no notifications and no callback.
            if (!EqualityComparer<double>.Default.Equals(field, value))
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
    public double Minimum
    {
        get;
        set => SetProperty(ref field, value);
    }

    /// <summary>
    /// Gets or sets the maximum value.
    /// </summary>
    public double Maximum
    {
        get;
        set => SetProperty(ref field, value);
    }

    /// <summary>
    /// Gets or sets the step value.
    /// </summary>
    public double Step
    {
        get;
        set => SetProperty(ref field, value);
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="RangeValue"/> class.
    /// </summary>
    /// <param name="value">The current value.</param>
    /// <param name="minimum">The minimum value.</param>
    /// <param name="maximum">The maximum value.</param>
    /// <param name="step">The step value.</param>
    /// <param name="onValueChanged">Callback invoked when value changes.</param>
    public RangeValue(double value = 0, double minimum = 0, double maximum = 100, double step = 1, Action<double> onValueChanged = null)
    {
        Value = value;
        Minimum = minimum;
        Maximum = maximum;
        Step = step;
        _onValueChanged = onValueChanged;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Applies range information from a <see cref="PrompterNumericRange"/> model and raises change notifications.
    /// </summary>
    /// <param name="range">The range model to apply.</param>
    public void ApplyRange(PrompterNumericRange range)
    {
        Minimum = range.Min;
        // A null Max leaves Maximum at its previous value instead of resetting it.
        if (range.Max.HasValue)
        {
            Maximum = range.Max.Value;
        }

        Step = range.Step;
    }

    private void OnValueChanged(double value)
    {
        _onValueChanged?.Invoke(value);
    }

    #endregion
}
