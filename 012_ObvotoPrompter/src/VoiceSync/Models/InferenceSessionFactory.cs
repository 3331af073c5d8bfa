/*
 * Builds ONNX Runtime inference sessions and wraps them behind IInferenceSession. The ORT
 * environment service fills in the session options. TryCreatePinned asks it to configure one
 * execution provider and returns null if it cannot, while Create lets it configure options with
 * the named providers excluded.
 */
#nullable enable

using Microsoft.ML.OnnxRuntime;

namespace Obvoto.Prompter.VoiceSync.Models;

internal sealed class InferenceSessionFactory : IInferenceSessionFactory
{
    private readonly IOrtEnvironmentService _ortEnvironmentService;

    public InferenceSessionFactory(IOrtEnvironmentService ortEnvironmentService)
    {
        _ortEnvironmentService = ortEnvironmentService;
    }

    /// <summary>
    /// Builds a session whose device placement is pinned to
    /// <paramref name="executionProvider"/>. When the environment cannot apply it
    /// the factory returns <c>null</c>.
    /// </summary>
    public IInferenceSession? TryCreatePinned(string modelPath, ExecutionProvider executionProvider,
        Dictionary<string, string>? providerOptions = null)
    {
        // The options are disposed when the method returns, after the session has been built from
        // them.
        using var sessionOptions = new SessionOptions();
        if (!_ortEnvironmentService.TryConfigureSessionOptionsForExecutionProvider(
                sessionOptions, executionProvider, providerOptions))
        {
            // No session is created on this path, so there is nothing to dispose.
            return null;
        }

        var session = new InferenceSession(modelPath, sessionOptions);
        return new InferenceSessionAdapter(session);
    }

    public IInferenceSession Create(string modelPath, params string[] excludedExecutionProviders)
    {
        using var sessionOptions = new SessionOptions();
        _ortEnvironmentService.ConfigureSessionOptions(sessionOptions, excludedExecutionProviders);

        var session = new InferenceSession(modelPath, sessionOptions);
        return new InferenceSessionAdapter(session);
    }

    /// <summary>
    /// Adapts an <see cref="InferenceSession"/>
    /// to the <see cref="IInferenceSession"/> abstraction.
    /// </summary>
    private sealed class InferenceSessionAdapter : IInferenceSession
    {
        private readonly InferenceSession _session;

        public InferenceSessionAdapter(InferenceSession session)
        {
            _session = session;
            // Input and output names are copied once into read-only lists, so later reads do not
            // go back to the session metadata.
            List<string> inputNames = [];
            inputNames.AddRange(session.InputMetadata.Keys);
            InputNames = inputNames.AsReadOnly();

            List<string> outputNames = [];
            outputNames.AddRange(session.OutputMetadata.Keys);
            OutputNames = outputNames.AsReadOnly();
        }

        public IReadOnlyList<string> InputNames { get; }

        public IReadOnlyList<string> OutputNames { get; }

        /// <summary>
        /// Always requests every output the session declares.
        /// </summary>
        public IDisposableReadOnlyCollection<OrtValue> Run(RunOptions runOptions,
            IReadOnlyDictionary<string, OrtValue> inputs) => _session.Run(runOptions, inputs, _session.OutputNames);

        /// <summary>
        /// The adapter owns the session; disposing the adapter disposes the session.
        /// </summary>
        public void Dispose()
        {
            _session.Dispose();
        }
    }
}
