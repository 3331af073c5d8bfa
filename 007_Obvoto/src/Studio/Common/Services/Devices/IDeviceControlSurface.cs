using System.Text.Json.Nodes;

namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// A uniform front-end for any device controllable via this SDK.
///
/// A surface is long-lived. It may be registered while its
/// driver is still initializing; in that state
/// <see cref="Status"/> reports that and
/// <see cref="Categories"/> is empty. When the driver becomes
/// ready the surface raises <see cref="StatusChanged"/> and begins
/// reporting its capabilities.
///
/// All asynchronous device i/o is exposed as <see cref="Task"/> so
/// callers share the same completion model.
///
/// Capabilities are exposed only through <see cref="GetActions"/>
/// (transient verbs) and <see cref="Categories"/>
/// (persistent values including mode selectors); there are no
/// capability properties to test individually — just check whether
/// the corresponding list contains the id you care about.
/// </summary>
public interface IDeviceControlSurface : IDisposable
{
  /// <summary>
  /// Subsystem identifier — one of <see cref="DeviceClasses.Prompter"/>,
  /// <see cref="DeviceClasses.Capture"/>, or <see cref="DeviceClasses.Camera"/>.
  /// Constant for the lifetime of a given instance; registries use it as the
  /// outer key of their lookup tables.
  /// </summary>
  string DeviceClass { get; }

  /// <summary>Stable per-surface identifier (provider-assigned, opaque).</summary>
  string DeviceId { get; }

  /// <summary>Device-specific subtype (e.g. capture card vs. webcam, prompter hardware vs. virtual emulator). Constant for the lifetime of a given instance.</summary>
  string DeviceType { get; }

  /// <summary>Human-readable name.</summary>
  string Name { get; }

  /// <summary>Data URI of a thumbnail image for the device, suitable for binding to an &lt;Image&gt; source.</summary>
  Uri ImageUri { get; }

  /// <summary>Overall device health. Observers track this for ready transitions.</summary>
  DeviceStatus Status { get; }

  /// <summary>
  /// Capability-grouped view of every property this surface currently
  /// supports AND that is currently readable/usable. Each
  /// <see cref="DeviceControlCategory"/> contains only the properties that
  /// individually passed their own report-mask + firmware checks at the
  /// time the list was built.
  ///
  /// Refresh by listening for <see cref="StatusChanged"/> and
  /// re-reading this list.
  /// </summary>
  IReadOnlyList<DeviceControlCategory> Categories { get; }

  /// <summary>
  /// The actions this surface currently allows. Check for a specific
  /// id — e.g. for "jumpByLines" — to decide whether to show the
  /// corresponding UI.
  /// </summary>
  IReadOnlyList<DeviceAction> GetActions();

  /// <summary>
  /// Run an action by id with optional params and return its JSON-serializable
  /// result. Awaiting the task without inspecting its result is fine for
  /// fire-and-forget actions; the result is null for those.
  /// </summary>
  /// <param name="actionId">An <see cref="DeviceAction.Id"/> from <see cref="GetActions"/>.</param>
  /// <param name="parameters">Optional params, shaped according to the matching parameter descriptor.</param>
  Task<JsonNode> InvokeActionAsync(string actionId, JsonObject parameters);

  /// <summary>Raised when the set of actions changes — typically driven by state transitions.</summary>
  event EventHandler? ActionsChanged;

  /// <summary>Raised when overall device status changes.</summary>
  event EventHandler? StatusChanged;
}
