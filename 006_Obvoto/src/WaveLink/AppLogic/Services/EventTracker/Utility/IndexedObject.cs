/*
 * Pairs a value with its position in a caller-supplied ordering.
 */
using System;

namespace Obvoto.WaveLink.AppLogic.Services.EventTracker.Utility;

internal record IndexedObject<T>(T Object, int Index);
