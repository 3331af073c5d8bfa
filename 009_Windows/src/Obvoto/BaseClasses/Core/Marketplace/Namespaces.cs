// Namespaces that files of this part name in using directives only; declared (empty) to keep
// those directives valid.
namespace Obvoto.BaseClasses.Core.Marketplace.ProductMonetizations { }
namespace Obvoto.BaseClasses.Core.Marketplace.Extensions { }
namespace Obvoto.BaseClasses.Core.Marketplace.Shared.Brokers { }
namespace Obvoto.BaseClasses.Core.Models { }
namespace Obvoto.BaseClasses.Core.Ffd { }
namespace Obvoto.BaseClasses.Core.Connectivity.Network { }
namespace Obvoto.BaseClasses.Core.Security { }
// Namespaces other parts name in using directives (their types, where any, are declared elsewhere).
namespace Obvoto.BaseClasses.Core.Analytics { }
namespace Obvoto.BaseClasses.Core.Constants { }
namespace Obvoto.BaseClasses.Core.Events { }
namespace Obvoto.BaseClasses.Core.Ext.DI { }
namespace Obvoto.BaseClasses.Core.Installers { }
namespace Obvoto.BaseClasses.Core.Logger.Logging { }
namespace Obvoto.BaseClasses.Core.Helpers { }
namespace Obvoto.BaseClasses.Core.Localization { }
namespace Obvoto.BaseClasses.Core.Logging { }
namespace Obvoto.BaseClasses.Core.Audio { }
namespace Obvoto.BaseClasses.Core.Settings.Adaptors { }
namespace Obvoto.BaseClasses.Core.Settings.Events { }
