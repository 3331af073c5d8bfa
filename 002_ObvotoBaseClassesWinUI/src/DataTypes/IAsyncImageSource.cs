using System.ComponentModel;

namespace Obvoto.BaseClasses.WinUI.DataTypes;

/// <summary>An image whose source may only be known after it was loaded; <see cref="Source"/> changes then.</summary>
public interface IAsyncImageSource : INotifyPropertyChanged
{
    /// <summary>The image as far as it is known.</summary>
    Uri Source { get; }

    /// <summary>Loads the image's source, once it is known.</summary>
    Task<Uri> LoadSourceAsync();
}
