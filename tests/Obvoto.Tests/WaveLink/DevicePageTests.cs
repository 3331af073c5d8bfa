using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The Wave XLR low cut is sent to the device as two band switches (80 Hz, 120 Hz) and read back from them.
public class DevicePageTests
{
    [Fact]
    public void LowCut_RoundTripsThroughTheBandSwitches_AndOffIsNoBand()
    {
        foreach (var frequency in Enum.GetValues<LowcutXlrValues>())
        {
            var (band1, band2) = LowcutXlrBandEncoding.Encode(true, frequency);
            Assert.Equal(frequency, LowcutXlrBandEncoding.Decode(band1, band2));
        }

        Assert.Equal((false, false), LowcutXlrBandEncoding.Encode(false, LowcutXlrValues.Hz120));
        Assert.Null(LowcutXlrBandEncoding.Decode(false, false));
        // A device reporting both bands reads as the lower one.
        Assert.Equal(LowcutXlrValues.Hz80, LowcutXlrBandEncoding.Decode(true, true));
    }
}
