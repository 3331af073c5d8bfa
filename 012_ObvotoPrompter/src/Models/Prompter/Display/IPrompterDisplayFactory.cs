/*
 * Creates prompter displays three ways: physical ones from name, serial, model and area; virtual
 * ones from name and area; and virtual ones restored from a PrompterRecord.
 */
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Services;

namespace Obvoto.Prompter.Models.Prompter.Display;

internal interface IPrompterDisplayFactory
{    
    IPrompterDisplay CreatePhysicalPrompterDisplay(string displayName, string serial, PROMPTER_DEVICE_TYPE model, DisplayAreaInfo displayArea);
    IPrompterDisplay CreateVirtualPrompterDisplay(string displayName, DisplayAreaInfo displayAreay);
    IPrompterDisplay LoadVirtualPrompterDisplay(PrompterRecord prompterRecord);
}
