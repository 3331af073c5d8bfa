/*
 * Carries an input id, a plugin name and that plugin's parameters as XML elements.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

public record DefaultPluginStateChanged(
    string                     InputId,
    string                     PluginName,
    IEnumerable<XElement>      ParameterElements);
