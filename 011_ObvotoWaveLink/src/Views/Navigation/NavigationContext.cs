using System;
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.WaveLink.Views.Navigation
{
    /// <summary>
    /// A data type that represents information required for a page navigated in the Main Navigation Control.
    /// </summary>
    internal sealed record NavigationContext(Type PageType, object ViewModel) : INavigationContext { }
}
