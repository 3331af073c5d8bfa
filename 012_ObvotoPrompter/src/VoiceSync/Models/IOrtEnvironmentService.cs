/*
 * Contract for setting up the ONNX Runtime environment. It refreshes the known execution providers
 * and configures session options either automatically or for one provider with optional options,
 * reporting success. It also queries hardware devices by vendor and type, and provider
 * availability by registration name.
 */
using Microsoft.ML.OnnxRuntime;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvoto.Prompter.VoiceSync.Models;

internal interface IOrtEnvironmentService : IDisposable
{
    Task RefreshExecutionProvidersAsync();

    void ConfigureSessionOptions(SessionOptions sessionOptions, params string[] excludedExecutionProviders);

    bool TryConfigureSessionOptionsForExecutionProvider(SessionOptions sessionOptions, ExecutionProvider executionProvider, Dictionary<string, string> providerOptions = null);

    bool HasHardwareDevice(string vendor, string deviceType);

    bool IsExecutionProviderAvailable(string executionProviderRegistrationName);
}
