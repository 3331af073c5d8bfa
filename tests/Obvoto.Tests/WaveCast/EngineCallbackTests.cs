/*
 * Sends engine messages through BackendConnection.DelegateHandler, then reads the models and view
 * models that the same service provider hands out. The constructor builds that provider from
 * App.RegisterServices and adds substitutes for the dispatcher, localization and capability
 * factory after it, so each test gets a fresh provider. Each payload is a zeroed block of
 * unmanaged memory, laid out by Marshal.SizeOf and Marshal.OffsetOf of the engine's structs and
 * filled by Ints, Device, Process or Computer through Allocate, which records the pointer. Dispose
 * disposes the provider first and then frees every recorded block.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using NSubstitute;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveCast;
using Obvoto.WaveCast.Models;
using Obvoto.WaveCast.Services;
using Obvoto.WaveCast.ViewModels;
using Xunit;
using static Obvoto.WaveCast.Services.BackendConnection;
using static Obvoto.WaveCast.Services.WaveCastAPI;

namespace Obvoto.Tests.WaveCast;

// What the native engine reports through its callback (BackendConnection.DelegateHandler, with the
// engine's structs in unmanaged memory) reaches the models and view models as App.RegisterServices wires them.
// Every call into the engine is native and absent here, so a path that called it (a choice echoed back to the
// engine, say) would fail these tests.
public sealed class EngineCallbackTests : IDisposable
{
    /// <summary>
    /// Kept as a field because C5 configures Create per capability name on this same registered
    /// instance, and does so before the permission monitor is first resolved.
    /// </summary>
    private readonly IAppCapabilityWrapperFactory _capabilities = Substitute.For<IAppCapabilityWrapperFactory>();
    private readonly ServiceProvider _services;
    /// <summary>
    /// Every block from Allocate is recorded here and freed only in Dispose, so a pointer handed to
    /// Send stays valid until the test ends.
    /// </summary>
    private readonly List<IntPtr> _memory = [];

    public EngineCallbackTests()
    {
        var dispatcher = Substitute.For<IDispatcherQueueWrapper>();
        // Runs each queued handler at once on the calling thread and reports success, so work
        // posted to the dispatcher inside DelegateHandler has finished when Send returns and the
        // assertions see its result.
        dispatcher.TryEnqueue(Arg.Any<DispatcherQueueHandler>()).Returns(call =>
        {
            call.Arg<DispatcherQueueHandler>()();
            return true;
        });

        // App.RegisterServices, on an App that WinUI has not started; what calls Windows or WinUI is then faked.
        var app = (App)RuntimeHelpers.GetUninitializedObject(typeof(App));
        // GetUninitializedObject runs no constructor, so the two ApplicationBase fields are set
        // here by reflection; the DispatcherQueue stored is itself an instance made without
        // running any constructor.
        typeof(ApplicationBase).GetField("_configuration", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(app, Substitute.For<IApplicationConfiguration>());
        typeof(ApplicationBase).GetField("_dispatcherQueue", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(app, RuntimeHelpers.GetUninitializedObject(typeof(DispatcherQueue)));
        var services = new ServiceCollection();
        // RegisterServices is non-public, so it is found by reflection and invoked with the
        // collection as its one argument; if GetMethod returns null, the constructor throws here.
        typeof(App).GetMethod("RegisterServices", BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(app, [services]);
        // These three are registered after App's own; the built-in container resolves a single
        // service from its last registration, so these substitutes take the place of whatever App
        // registered for the same types.
        services.AddSingleton(dispatcher);
        services.AddSingleton(Substitute.For<ILocalizationManager>());
        services.AddSingleton(_capabilities);
        _services = services.BuildServiceProvider();
    }

    public void Dispose()
    {
        _services.Dispose();
        // Marshal.FreeHGlobal is passed as a method group and runs once for each recorded pointer.
        _memory.ForEach(Marshal.FreeHGlobal);
    }

    [Fact]
    public void C1_ComputersFoundAreListedOnce_AndLosingTheChosenOneClearsTheConnectTarget()
    {
        var computers = Get<ComputerViewModel>();
        var main = Get<MainModel>();
        var remoteLicensingLost = 0;
        // Counts RemoteLicensingDisabledEvent; removing the chosen computer must raise it exactly
        // once.
        computers.RemoteLicensingDisabledEvent += () => remoteLicensingLost++;

        // STREAM-PC is reported twice, each time in its own block, before LAPTOP;
        // RemoteInstances[0] is taken as STREAM-PC, and after its removal only LAPTOP may remain.
        Send(DelegateMessage.RemoteDeviceFound, Computer("STREAM-PC"));
        Send(DelegateMessage.RemoteDeviceFound, Computer("STREAM-PC"));
        Send(DelegateMessage.RemoteDeviceFound, Computer("LAPTOP"));
        // Choosing a computer is a property set on the view model; the next two assertions check
        // that the choice reached MainModel.RemoteInstance and the view model's RemotePC.
        computers.SelectedRemoteInstance = computers.RemoteInstances[0];

        Assert.Equal("STREAM-PC", main.RemoteInstance?.ComputerName);
        Assert.Equal("STREAM-PC", computers.RemotePC.Name);

        Send(DelegateMessage.RemoteDeviceRemoved, Computer("STREAM-PC"));

        Assert.Equal(["LAPTOP"], computers.RemoteInstances.Select(computer => computer.ComputerName));
        // Removing the chosen computer also clears MainModel.RemoteInstance, the connect target.
        Assert.Null(main.RemoteInstance);
        Assert.Equal(1, remoteLicensingLost);
    }

    [Fact]
    public void C2_TheEnginesLicenceAnswerIsPassedOnAsItsStateAndError()
    {
        var licensing = Get<LicensingModel>();
        var states = new List<LicensingModel.LicenseState>();
        var answers = new List<bool>();
        licensing.LicenseStateChanged += states.Add;
        licensing.RemoteLicensingRequestAnswered += answers.Add;

        // The licence state payload is two ints read in order, state then error; here
        // InvalidSerialKey and WrongSerialKey arrive together as one LicenseState.
        Send(DelegateMessage.LicenseStateChanged, Ints((int)LicensingStates.InvalidSerialKey, (int)InvalidSerialKeyErrors.WrongSerialKey));
        // A request answer is one int: 1 comes out as true and 2 as false.
        Send(DelegateMessage.RemoteLicensingRequestAnswer, Ints(1));
        Send(DelegateMessage.RemoteLicensingRequestAnswer, Ints(2));

        // Exactly one state is recorded, so the two request answers do not raise
        // LicenseStateChanged.
        Assert.Equal([new LicensingModel.LicenseState(LicensingStates.InvalidSerialKey, InvalidSerialKeyErrors.WrongSerialKey)], states);
        Assert.Equal([true, false], answers);
    }

    [Fact]
    public void C3_StreamingListsLocalDevicesAndRemoteApps_TakesTheOtherSidesChoiceWithoutSendingItBack_AndDropsRemovedDevices()
    {
        var devices = Get<DeviceViewModel>();
        var processes = Get<ProcessViewModel>();

        // The mode is set to Streaming first. After that, local outputs and inputs are listed and
        // the remote output is not, while the remote process is listed and the local one is not,
        // as the assertions below show.
        Send(DelegateMessage.ModeChange, Ints((int)PCType.Streaming));
        Send(DelegateMessage.OutputDeviceAddedLocal, Device(5, "Speakers", AudioDeviceType.Output));
        Send(DelegateMessage.OutputDeviceAddedRemote, Device(6, "Gaming PC Speakers", AudioDeviceType.Output));
        Send(DelegateMessage.InputDeviceAddedLocal, Device(7, "Microphone", AudioDeviceType.Input));
        Send(DelegateMessage.ProcessAddedRemote, Process(40, "Game", "game.png"));
        Send(DelegateMessage.ProcessAddedLocal, Process(41, "Browser", "browser.png"));
        // The other side's choices name device 5 and process 40, which are both already listed,
        // and they become the selections checked below.
        Send(DelegateMessage.OutputDeviceSetFromRemote, Device(5, "Speakers", AudioDeviceType.Output));
        Send(DelegateMessage.ProcessSetFromRemote, Process(40, "Game", "game.png"));

        Assert.Equal(["Speakers"], devices.OutputDevices.Select(device => device.DeviceName));
        Assert.Equal(["Microphone"], devices.InputDevices.Select(device => device.DeviceName));
        Assert.Equal(5, devices.SelectedOutput.DeviceID);
        Assert.Equal([40u], processes.ProcessList.Select(process => process.ProcessID));
        Assert.Equal(40u, processes.SelectedProcess?.ProcessID);

        // A repeated add keeps the device listed; its removal takes it off, though the view has named it meanwhile.
        Send(DelegateMessage.OutputDeviceAddedLocal, Device(5, "Speakers", AudioDeviceType.Output));
        // A second add of device 5 still leaves a single Speakers entry.
        Assert.Equal(["Speakers"], devices.OutputDevices.Select(device => device.DeviceName));
        Send(DelegateMessage.OutputDeviceRemovedLocal, Device(5, "Speakers", AudioDeviceType.Output));
        Send(DelegateMessage.InputDeviceRemovedLocal, Device(7, "Microphone", AudioDeviceType.Input));
        // Removal empties both lists even though device 5 was the selected output.
        Assert.Empty(devices.OutputDevices);
        Assert.Empty(devices.InputDevices);
    }

    [Fact]
    public void C3_AnOutputAddedAfterTheChoiceHasTheBoxLookUpItsSelectionAgain()
    {
        var devices = Get<DeviceViewModel>();
        Send(DelegateMessage.ModeChange, Ints((int)PCType.Streaming));
        Send(DelegateMessage.OutputDeviceAddedLocal, Device(5, "Speakers", AudioDeviceType.Output));
        Send(DelegateMessage.OutputDeviceSetFromRemote, Device(5, "Speakers", AudioDeviceType.Output));
        // The listener is attached only after the selection is made, so it records just the
        // notifications caused by the later add.
        var raised = new List<string?>();
        devices.PropertyChanged += (_, e) => raised.Add(e.PropertyName);

        Send(DelegateMessage.OutputDeviceAddedLocal, Device(8, "Headphones", AudioDeviceType.Output));

        // Adding Headphones raises SelectedOutputNode and nothing else, and the node still holds
        // device 5.
        Assert.Equal([nameof(DeviceViewModel.SelectedOutputNode)], raised);
        Assert.Equal(5, devices.SelectedOutputNode.Device.DeviceID);
    }

    [Fact]
    public async Task C4_StatesReachTheViews_StabilityIsShown_AndExitEndsTheShutdownWait()
    {
        var monitor = Get<IStateMonitor>();
        var stability = Get<StabilityViewModel>();
        var shown = new List<ApplicationState>();
        monitor.AdaptViewToState += shown.Add;
        // The wait is taken before any state arrives, so it can only complete from a message sent
        // later.
        var exit = monitor.WaitForExitSuccessAsync();

        Send(DelegateMessage.StateChanged, Ints((int)ApplicationState.ReadyForConnect));
        Send(DelegateMessage.StateChanged, Ints((int)ApplicationState.Connecting));
        Send(DelegateMessage.StabilityChanged, Ints((int)Stability.mediumStability));
        Send(DelegateMessage.StateChanged, Ints((int)ApplicationState.Sleep));
        // Sleep leaves the exit wait pending; only Exit completes it, and with true.
        Assert.False(exit.IsCompleted);
        Send(DelegateMessage.StateChanged, Ints((int)ApplicationState.Exit));

        // Only ReadyForConnect and Connecting reach AdaptViewToState; Sleep and Exit are not
        // passed on.
        Assert.Equal([ApplicationState.ReadyForConnect, ApplicationState.Connecting], shown);
        Assert.Equal(Stability.mediumStability, stability.CurrentStability);
        Assert.True(await exit);
    }

    [Fact]
    public async Task C5_APermissionChangeIsReportedOnce_AndAnsweredPermissionsAreNotAskedAgain()
    {
        var microphone = Capability(granted: false);
        var location = Capability(granted: true);
        // Each capability name gets its own substitute, with microphone denied and location
        // granted; both are configured before the monitor is resolved.
        _capabilities.Create("microphone").Returns(microphone);
        _capabilities.Create("location").Returns(location);
        var monitor = Get<IPermissionMonitor>();
        var reports = new List<PermissionSnapshot>();
        monitor.StatusChanged += (_, snapshot) => reports.Add(snapshot);

        // Granted is switched before the event is raised, so a handler that reads it sees true;
        // raising the event twice with the same value yields only one report.
        microphone.Granted.Returns(true);
        microphone.PermissionStatusChanged += Raise.Event();
        microphone.PermissionStatusChanged += Raise.Event();
        var afterRequest = await monitor.RequestInitialPermissionsAsync();

        // Two raised events give one snapshot, and the request call returns an equal snapshot.
        Assert.Equal([new PermissionSnapshot(true, true, true)], reports);
        Assert.Equal(new PermissionSnapshot(true, true, true), afterRequest);
    }

    /// <summary>
    /// GetRequiredService throws InvalidOperationException when nothing is registered for T.
    /// </summary>
    private T Get<T>() where T : notnull => _services.GetRequiredService<T>();

    /// <summary>
    /// BackendConnection is resolved on each call; the enum value is passed as the int message code
    /// and the block pointer as the context.
    /// </summary>
    private void Send(DelegateMessage message, IntPtr context) => Get<BackendConnection>().DelegateHandler((int)message, context);

    private static IAppCapabilityWrapper Capability(bool granted)
    {
        var capability = Substitute.For<IAppCapabilityWrapper>();
        capability.Granted.Returns(granted);
        // The user already answered, so no system prompt is shown.
        capability.ApplicationSpecificPermissionSet.Returns(true);
        return capability;
    }

    /// <summary>
    /// Values are laid out back to back from offset zero; Ints(3, 1), say, fills an 8-byte block
    /// with 3 at offset 0 and 1 at offset 4.
    /// </summary>
    private IntPtr Ints(params int[] values)
    {
        var context = Allocate(sizeof(int) * values.Length);
        Marshal.Copy(values, 0, context, values.Length);
        return context;
    }

    /// <summary>
    /// Fields that are not written keep the zeros from Allocate.
    /// </summary>
    private IntPtr Device(int id, string name, AudioDeviceType type)
    {
        var context = Allocate<EGACOutputDeviceInstance>();
        // The name field is located by a string name rather than by nameof.
        WriteText<EGACOutputDeviceInstance>(context, "_friendlyName", name);
        Marshal.WriteInt32(context, Offset<EGACOutputDeviceInstance>(nameof(EGACOutputDeviceInstance.DeviceID)), id);
        Marshal.WriteInt32(context, Offset<EGACOutputDeviceInstance>(nameof(EGACOutputDeviceInstance.DeviceType)), (int)type);
        return context;
    }

    private IntPtr Process(uint id, string name, string iconPath)
    {
        var context = Allocate<EGACProcessInstance>();
        WriteText<EGACProcessInstance>(context, "_friendlyName", name);
        WriteText<EGACProcessInstance>(context, "_iconPath", iconPath);
        // The uint ID is cast to int for WriteInt32; the stored bits are the same.
        Marshal.WriteInt32(context, Offset<EGACProcessInstance>(nameof(EGACProcessInstance.ProcessID)), (int)id);
        return context;
    }

    private IntPtr Computer(string name)
    {
        var context = Allocate<EGACWaveCastInstance>();
        WriteText<EGACWaveCastInstance>(context, "_computerName", name);
        // Only the name, the address text and the port are set, and the address and port are the
        // same for every computer.
        WriteText<EGACWaveCastInstance>(context, "_ipv4", "127.0.0.1");
        Marshal.WriteInt32(context, Offset<EGACWaveCastInstance>(nameof(EGACWaveCastInstance.AudioPort)), 50000);
        return context;
    }

    /// <summary>
    /// Marshal.SizeOf gives the struct's unmanaged size, the layout in which the OffsetOf offsets
    /// are measured.
    /// </summary>
    private IntPtr Allocate<TStruct>() => Allocate(Marshal.SizeOf<TStruct>());

    private IntPtr Allocate(int size)
    {
        var context = Marshal.AllocHGlobal(size);
        _memory.Add(context);
        // AllocHGlobal leaves the memory uninitialized, so copying a fresh zero array clears the
        // whole block. The pointer is recorded first, so Dispose frees it even if the copy fails.
        Marshal.Copy(new byte[size], 0, context, size);
        return context;
    }

    /// <summary>
    /// Marshal.OffsetOf throws ArgumentException when the struct has no field of that name, so a
    /// renamed field fails the test at once.
    /// </summary>
    private static int Offset<TStruct>(string field) => (int)Marshal.OffsetOf<TStruct>(field);

    private static void WriteText<TStruct>(IntPtr context, string field, string text)
    {
        // Text is written as raw UTF-8 bytes with no length prefix; "LAPTOP" writes six bytes, and
        // the rest of the field stays zero.
        var bytes = Encoding.UTF8.GetBytes(text);
        Marshal.Copy(bytes, 0, context + Offset<TStruct>(field), bytes.Length);
    }
}
