/*
 * Groups two string-to-string dictionaries, one for installers and one for drivers, into a single
 * record.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Obvoto.BaseClasses.Core.SystemInfo;


[ExcludeFromCodeCoverage]
public sealed record ObvotoInstallations(Dictionary<string, string> Installers, Dictionary<string, string> Drivers);
