/*
 * Creates a SampleRecorderViewModel for one device given by its string id.
 */
namespace Obvoto.WaveLink.ViewModels.SampleRecorder;

public interface ISampleRecorderViewModelFactory
{
    SampleRecorderViewModel New(string obvotoDeviceID);
}
