#pragma warning disable CS1591
namespace Obvoto.WaveLink.Views.Resources;

using global::WinRT;
using Microsoft.UI.Xaml.Data;

internal partial class WaveformGeometryConverter
{
}

#pragma warning restore CS1591
