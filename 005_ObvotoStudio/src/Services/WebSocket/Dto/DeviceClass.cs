/*
 * Lists device kinds, pairing each named member with a Display attribute that gives its readable
 * name.
 */
using System.Text.Json.Nodes;
using System.ComponentModel.DataAnnotations;

namespace Obvoto.Studio.Services.WebSocket.Dto;

/// <summary>
/// Members have no explicit values, so they are numbered by declaration order, and inserting one
/// renumbers every later member.
/// </summary>
public enum DeviceClass
{
    /// <summary>
    /// Being first, Unknown is 0, the default for any unassigned DeviceClass, and it has no Display
    /// name.
    /// </summary>
    Unknown,

    [Display(Name = "Stream Deck Studio")]
    StreamDeckStudio,

    [Display(Name = "Stream Deck KVM")]
    StreamDeckKvm,

    [Display(Name = "Facecam Pro")]
    FacecamPro,

    [Display(Name = "Facecam Neo")]
    FacecamNeo,

    [Display(Name = "Facecam 4K")]
    Facecam4k,

    [Display(Name = "Facecam MK.2")]
    FacecamMk2,

    [Display(Name = "Facecam MK.2 Audio")]
    FacecamMk2Audio,

    [Display(Name = "Stream Deck Plus XL")]
    StreamDeckPlusXL,

    [Display(Name = "Prompter Mode")]
    PrompterMode,

    [Display(Name = "Campo")]
    Campo,
}
