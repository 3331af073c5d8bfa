using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.DataTypes;

namespace Obvoto.Studio.Models.EDID;

/// <summary>
/// One entry of the EDID list: a record, who provides it, and whether it is the device default.
/// Deleting a custom entry hands it to the callback its factory was given.
/// </summary>
internal sealed partial class EDIDModel : ObservableObject, IEDIDModel
{
    private readonly Action<IEDIDModel> _onDeleted;

    public EDIDModel(EDIDRecord record, Action<IEDIDModel> onDeleted, ProviderType provider)
    {
        Record = record;
        Provider = provider;
        _onDeleted = onDeleted;
    }

    public EDIDRecord Record { get; }

    public string FilePath => Record.FilePath;

    public ProviderType Provider { get; }

    public string Name => Record.Name;

    public string GroupName => Provider.ToString();

    [ObservableProperty]
    public partial bool IsDefault { get; set; }

    /// <summary>
    /// Only custom entries can be deleted; the device default and Obvoto's stay.
    /// </summary>
    public bool CanDelete => Provider == ProviderType.Custom && !IsDefault;

    [RelayCommand]
    private void Delete()
    {
        if (CanDelete)
        {
            _onDeleted(this);
        }
    }

    public bool Equals(IEDIDModel? other) => other is not null && Record.Equals(other.Record);

    public bool Equals(EDIDRecord? other) => Record.Equals(other);

    public override bool Equals(object? obj) => obj is IEDIDModel model ? Equals(model) : obj is EDIDRecord record && Equals(record);

    public override int GetHashCode() => Record.GetHashCode();

    public override string ToString() => Name;

    public void Dispose()
    {
    }
}
