/*
 * Observable state for one bar of the sample display. ShuffleSampleValue sets the bar to a random
 * value in the range 0 inclusive to 1 exclusive.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;

namespace Obvoto.WaveLink.ViewModels.SampleRecorder;

public partial class SampleBarViewModel : ObservableObject
{
    [ObservableProperty]
    double _sampleValue;

    [ObservableProperty]
    bool _isRecording;

    [ObservableProperty]
    bool _isPlaying;

    public SampleBarViewModel() { }

    public void ShuffleSampleValue()
    {
        SampleValue = new Random().NextDouble();
    }
}
