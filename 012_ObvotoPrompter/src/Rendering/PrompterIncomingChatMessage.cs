/*
 * Abstract base for chat messages. System.Text.Json reads and writes it as one of three derived
 * records, chosen by a "provider" property whose value is twitch, youtube or kick.
 */
namespace Obvoto.Prompter.Rendering;

using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

[SuppressMessage("Microsoft.Design", "CA1012:AbstractTypesShouldNotHaveConstructors", Justification = "Necessary for JsonPolymorphic serialization.")]
[JsonDerivedType(typeof(PrompterTwitchChatMessage), typeDiscriminator: "twitch")]
[JsonDerivedType(typeof(PrompterYouTubeChatMessage), typeDiscriminator: "youtube")]
[JsonDerivedType(typeof(PrompterKickChatMessage), typeDiscriminator: "kick")]
[JsonPolymorphic(TypeDiscriminatorPropertyName = "provider")]
public abstract record PrompterIncomingChatMessage;
