// Namespaces that files of this part name in using directives only; declared (empty) to keep
// those directives valid.
namespace Obvoto.BaseClasses.Core.Marketplace.ProductMonetizations { }
namespace Obvoto.BaseClasses.Core.Marketplace.Extensions { }
namespace Obvoto.BaseClasses.Core.Marketplace.Shared.Brokers { }
namespace Obvoto.BaseClasses.Core.Models { }
namespace Obvoto.BaseClasses.Core.Ffd { }
namespace Obvoto.BaseClasses.Core.Connectivity.Network { }
namespace Obvoto.BaseClasses.Core.Security { }
