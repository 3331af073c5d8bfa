/*
 * Wraps an ONNX Runtime session. It exposes the model's input and output names and runs the model
 * on named OrtValue inputs, returning a disposable collection of outputs that the caller disposes.
 */
using Microsoft.ML.OnnxRuntime;
using System;
using System.Collections.Generic;

namespace Obvoto.Prompter.VoiceSync.Models;

internal interface IInferenceSession : IDisposable
{
    IReadOnlyList<string> InputNames { get; }

    IReadOnlyList<string> OutputNames { get; }

    IDisposableReadOnlyCollection<OrtValue> Run(RunOptions runOptions, IReadOnlyDictionary<string, OrtValue> inputs);
}
