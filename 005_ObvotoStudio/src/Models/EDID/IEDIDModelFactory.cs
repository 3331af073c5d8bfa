/*
 * Creates EDID models from records, and lists, adds or removes custom ones; the New,
 * GetCustomEdids and AddCustomEdid calls take an onDeleted callback.
 */
using System;
using System.Collections.Generic;
using Obvoto.Studio.DataTypes;

namespace Obvoto.Studio.Models.EDID;

public interface IEDIDModelFactory
{
    IEDIDModel New(EDIDRecord edid, Action<IEDIDModel> onDeleted, ProviderType provider);

    IReadOnlyList<IEDIDModel> GetCustomEdids(Action<IEDIDModel> onDeleted);

    IEDIDModel AddCustomEdid(EDIDRecord edidRecord, Action<IEDIDModel> onDeleted);

    void RemoveCustomEdid(IEDIDModel edid);
}
