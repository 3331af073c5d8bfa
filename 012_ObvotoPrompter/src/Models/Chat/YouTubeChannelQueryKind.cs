/*
 * Lists the kinds of input a YouTube channel query can hold.
 */
using Obvoto.Prompter.Services;
using Obvoto.Prompter.Services.Auth;
using Google.Apis.Services;
using Google.Apis.YouTube.v3;
using Google.Apis.YouTube.v3.Data;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace Obvoto.Prompter.Models.Chat;

internal enum YouTubeChannelQueryKind
{
    Handle,
    ChannelId,
    VideoId,
    /// <summary>
    /// An alias sharing the value of Handle, so the two compare equal and cannot be told apart at
    /// run time.
    /// </summary>
    UserHandle = Handle,
}
