/*
 * Immutable record pairing a framerate with a previous video format and a previous option index.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.Studio.Common;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Services;

namespace Obvoto.Studio.ViewModels
{
    internal sealed record HdrFramerateNote(Fraction Framerate, VideoFormat PreviousFormat, int PreviousOptionIndex)
    {
    }
}
