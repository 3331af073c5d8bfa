using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.DataTypes;

namespace Obvoto.Studio.Models.EDID;

/// <summary>
/// Creates the EDID list entries and keeps the user's custom EDIDs in the CustomEdidList setting.
/// </summary>
internal sealed class EDIDModelFactory : IEDIDModelFactory
{
    private readonly ISettingsService _settings;

    public EDIDModelFactory(ISettingsService settings)
    {
        _settings = settings;
    }

    public IEDIDModel New(EDIDRecord edid, Action<IEDIDModel> onDeleted, ProviderType provider) =>
        new EDIDModel(edid, onDeleted, provider);

    public IReadOnlyList<IEDIDModel> GetCustomEdids(Action<IEDIDModel> onDeleted) =>
        ReadCustomEdids().Select(record => New(record, onDeleted, ProviderType.Custom)).ToList();

    /// <summary>
    /// Stores the record unless an entry for the same file is already stored, and returns its model.
    /// </summary>
    public IEDIDModel AddCustomEdid(EDIDRecord edidRecord, Action<IEDIDModel> onDeleted)
    {
        var records = ReadCustomEdids();
        if (!records.Contains(edidRecord))
        {
            records.Add(edidRecord);
            _settings.Set(Settings.CustomEdidList, records);
        }

        return New(edidRecord, onDeleted, ProviderType.Custom);
    }

    public void RemoveCustomEdid(IEDIDModel edid)
    {
        var records = ReadCustomEdids();
        if (records.Remove(edid.Record))
        {
            _settings.Set(Settings.CustomEdidList, records);
        }
    }

    private List<EDIDRecord> ReadCustomEdids() => [.. _settings.Get(Settings.CustomEdidList) ?? []];
}
