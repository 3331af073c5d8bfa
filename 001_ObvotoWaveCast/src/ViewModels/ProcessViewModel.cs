/*
 * Keeps the audio process picker in step with AudioProcessesModel for the current application
 * mode: local processes are listed in gaming mode and remote ones in streaming mode. Model events
 * and full refreshes update ProcessList on the dispatcher queue. BuildProcessNodes then rebuilds
 * ProcessNodes, the flat item list the combo box binds to, with placeholder entries first and
 * other processes sorted under a divider and heading. A user selection is pushed to the model as a
 * process ID. Selections that come from the model are applied with isUpdatingFromRemote set, so
 * they are not sent back. PropertyChanged is raised through the dispatcher queue.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveCast.Models;
using Obvoto.WaveCast.Services;
using Obvoto.WaveCast.UI;
using Microsoft.UI.Xaml;

namespace Obvoto.WaveCast.ViewModels;

public class ProcessViewModel : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    private readonly IDispatcherQueueWrapper dispatcherQueue;
    private ILocalizationManager LocalizationManager { get; set; }

    private readonly AudioProcessesModel ProcessModel;
    private readonly ApplicationModeModel AppModeModel;

    public ObservableCollection<IComboNode> ProcessNodes { get; } = new();
    public ObservableCollection<AudioProcess> ProcessList { get; } = new();

    /// <summary>
    /// This is set only around assignments that mirror the model's selection, so the
    /// SelectedProcess setter skips ProcessModel.SetProcess and nothing is echoed back.
    /// </summary>
    private bool isUpdatingFromRemote = false;
    private AudioProcess selectedProcess;

    public ProcessViewModel(
        IDispatcherQueueWrapper dispatcherQueue, 
        ILocalizationManager localization,
        ApplicationModeModel modeModel, 
        AudioProcessesModel processesModel)
    {
        this.dispatcherQueue = dispatcherQueue;
        LocalizationManager = localization;
        AppModeModel = modeModel;
        ProcessModel = processesModel;
        
        ProcessModel.ProcessAdded += OnProcessAdded;
        ProcessModel.ProcessRemoved += OnProcessRemoved;
        ProcessModel.ProcessSetFromRemote += OnProcessSetFromRemote;
    }

    public void Init()
    {
        ProcessModel?.Init();
    }

    /// <summary>
    /// This is derived from SelectedProcess: it is the first AudioProcessComboItem whose process
    /// equals the selection, or null when nothing matches. OfType filters out dividers and headers.
    /// </summary>
    public AudioProcessComboItem? SelectedProcessNode
    {
        get => ProcessNodes.OfType<AudioProcessComboItem>()
                           .FirstOrDefault(node => node.Process.Equals(SelectedProcess));
        // Assigning the node already found is ignored. A node carrying a different process changes
        // SelectedProcess, which pushes the change to the model. A null node leaves the selection
        // alone, but a notification is still raised so the combo box reads the current node again.
        set
        {
            if (ReferenceEquals(value, SelectedProcessNode))
            {
                return;
            }

            if (value?.Process != null && value.Process != SelectedProcess)
            {
                SelectedProcess = value.Process;
            }
            OnPropertyChanged();
        }
    }
    
    /// <summary>
    /// Only a changed, non-null value set outside a remote update reaches the model: a valid
    /// process sends its ProcessID and an invalid one sends 0. Setting null only clears the local
    /// selection. SelectedProcessNode is notified as well, because it is computed from this
    /// property.
    /// </summary>
    public AudioProcess? SelectedProcess
    {
        get => selectedProcess;
        set
        {
            if (selectedProcess != value)
            {
                selectedProcess = value;

                if (!isUpdatingFromRemote && value is not null)
                {
                    // When we have a valid audio process selected.
                    if (selectedProcess.IsValid())
                    {
                        ProcessModel.SetProcess(selectedProcess.ProcessID);

                    }
                    else
                    {
                        ProcessModel.SetProcess(0);
                    }
                }
                OnPropertyChanged();
                OnPropertyChanged(nameof(SelectedProcessNode));
            }
        }
    }
    /// <summary>
    /// The process object is changed before it is listed: placeholder entries get localized names
    /// and the icon fields are set.
    /// </summary>
    private void AddProcess(AudioProcess process)
    {
        SetLocalizedNameForPlaceHolderProcesses(process);
        SetIconForProcess(process);
        ProcessList.Add(process);
    }

    /// <summary>
    /// Local events count only in gaming mode and remote events only in streaming mode, matching
    /// the source UpdateProcessBox fills the list from. Any other combination is ignored.
    /// </summary>
    public void OnProcessAdded(AudioProcess process, bool remote)
    {
        if (!remote)
        {
            if (AppModeModel.IsGamingMode)
            {
                AddOrRemoveProcess(true, process);
            }
        }
        else
        {
            if (AppModeModel.IsStreamingMode)
            {
                AddOrRemoveProcess(true, process);
            }
        }
    }
    /// <summary>
    /// This applies the same mode filter as OnProcessAdded.
    /// </summary>
    public void OnProcessRemoved(AudioProcess process, bool remote)
    {
        if (!remote)
        {
            if (AppModeModel.IsGamingMode)
            {
                AddOrRemoveProcess(false, process);
            }
        }
        else
        {
            if (AppModeModel.IsStreamingMode)
            {
                AddOrRemoveProcess(false, process);
            }
        }
    }

    /// <summary>
    /// The flag is cleared right after the synchronous setter returns, so only this assignment
    /// skips ProcessModel.SetProcess. Its PropertyChanged events are still queued.
    /// </summary>
    public void OnProcessSetFromRemote(AudioProcess process)
    {
        isUpdatingFromRemote = true;
        SelectedProcess = process;
        isUpdatingFromRemote = false;
    }

    /// <summary>
    /// This runs on the dispatcher because ProcessList and ProcessNodes are bound collections.
    /// Adding skips invalid processes and ones already in the list according to Contains. Removing
    /// a process that is absent changes nothing. In both cases the node list is rebuilt and the
    /// selection is applied again if the changed process has the selected ID.
    /// </summary>
    private void AddOrRemoveProcess(bool add, AudioProcess process)
    {
        dispatcherQueue.TryEnqueue(() =>
        {
            if (add)
            {
                if (!process.IsValid())
                {
                    return;
                }

                if (!ProcessList.Contains(process))
                {
                    AddProcess(process);
                }
            }
            else
            {
                ProcessList.Remove(process);
            }
            BuildProcessNodes(ProcessList);
            SelectProcessAfterListChange(process);
        });
    }

    protected void OnPropertyChanged([CallerMemberName] string? name = null)
    {
        dispatcherQueue.TryEnqueue(() =>
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        });
    }

    /// <summary>
    /// This pulls the model's selected ID into the view. An ID of 0 clears the selection without
    /// calling the model, since the value is null. A nonzero ID selects the matching list entry
    /// with the remote flag set. An ID missing from the list only logs a warning and keeps the old
    /// selection.
    /// </summary>
    public void UpdateProcessInListFromBackend()
    {
        ulong selectedProcessID = ProcessModel.GetCurrentSelectedProcessID();
        if (selectedProcessID != 0)
        {
            var processInList = ProcessList.FirstOrDefault(p => p.ProcessID == selectedProcessID);

            if (processInList != null)
            {
                isUpdatingFromRemote = true;
                SelectedProcess = processInList;
                isUpdatingFromRemote = false;
                OnPropertyChanged(nameof(SelectedProcessNode));
            }
            else
            {
                Logger.LogWarning($"Could not find process with ID {selectedProcessID} in ProcessList!");
            }
        }
        else
        {
            SelectedProcess = null;
        }
    }

    /// <summary>
    /// Example: the list [Proc B, Foreground, proc a] yields Foreground, a divider, the heading,
    /// then proc a and Proc B, because the sort ignores case. When only placeholder entries exist,
    /// no divider or heading is added.
    /// </summary>
    private void BuildProcessNodes(IEnumerable<AudioProcess> processes)
    {
        ProcessNodes.Clear();
        
        foreach (var proc in processes)
        {
            if (proc.IsForeground() || proc.IsAllAudio())
            {
                ProcessNodes.Add(new AudioProcessComboItem(proc));
            }
        }

        // Add divider and other processes if any exist
        var otherProcesses = processes.Where(proc => !proc.IsForeground() && !proc.IsAllAudio()).ToList();
    
        if (otherProcesses.Count != 0)
        {
            ProcessNodes.Add(new ComboDivider());
            ProcessNodes.Add(new ComboHeader(LocalizationManager.Get("AudioProcess_Item_Heading")));
        
            foreach (AudioProcess proc in otherProcesses.OrderBy(p => p.ProcessName, StringComparer.CurrentCultureIgnoreCase))
            {
                ProcessNodes.Add(new AudioProcessComboItem(proc));
            }
        }

        OnPropertyChanged(nameof(SelectedProcessNode));
    }

    /// <summary>
    /// This rebuilds the list from scratch on the dispatcher. Gaming mode loads local processes,
    /// streaming mode loads remote ones, and any other mode leaves the list empty. Nodes are
    /// rebuilt before the selection is synced, so SelectedProcessNode can find a node for it.
    /// </summary>
    public void UpdateProcessBox()
    {
        dispatcherQueue.TryEnqueue(() =>
        {
            ProcessList.Clear();

            if (AppModeModel.IsGamingMode)
            {
                var appsLocal = ProcessModel.ReturnLocalProcess();
                foreach (var audioApplication in appsLocal)
                {
                    if (!ProcessList.Contains(audioApplication))
                    {
                        AddProcess(audioApplication);
                    }
                }
            }
            else if (AppModeModel.IsStreamingMode)
            {
                var appsRemote = ProcessModel.ReturnRemoteProcesses();
                foreach (var audioApplication in appsRemote.ToList())
                {
                    if (!ProcessList.Contains(audioApplication))
                    {
                        AddProcess(audioApplication);
                    }
                }
            }
            BuildProcessNodes(ProcessList);
            UpdateProcessInListFromBackend();
        });
    }
    /// <summary>
    /// Example: with process ID 42 selected, a change for ID 42 assigns that process object to
    /// SelectedProcess again, while changes for other IDs leave the selection untouched.
    /// </summary>
    private void SelectProcessAfterListChange(AudioProcess? process)
    {
        if (!CheckIfProcessIsCurrentlySelected(process))
        {
            return;
        }

        SelectedProcess = process;
    }

    private void SetLocalizedNameForPlaceHolderProcesses(AudioProcess process)
    {
        if (process.IsForeground())
        {
            process.ProcessName = LocalizationManager.Get("PlaceholderProcess_Foreground");
            return;
        }

        if (process.IsAllAudio())
        {
            process.ProcessName = LocalizationManager.Get("PlaceholderProcess_AllAudio");
        }
    }

    /// <summary>
    /// An image icon takes priority and clears FontIcon. Foreground and all-audio placeholders get
    /// their own glyph resources and lose any image icon. Any other process gets the generic wave
    /// glyph.
    /// </summary>
    private void SetIconForProcess(AudioProcess process)
    {
        if (process.HasImageIcon)
        {
            process.FontIcon = null;
            return;
        }

        if (process.IsForeground())
        {
            process.FontIcon = App.Current.Resources["icon-windowforeground-m-outlined"].ToString();
            process.ImageIcon = null;
            return;
        }
        
        if (process.IsAllAudio())
        {
            process.FontIcon = App.Current.Resources["icon-display-m-outlined"].ToString();
            process.ImageIcon = null;
            return;
        }

        process.FontIcon = App.Current.Resources["icon-wave-m-outlined"].ToString();
    }

    private bool CheckIfProcessIsCurrentlySelected(AudioProcess? processToCheck)
    {
        // A missing selection is compared as ID 0.
        var currentProcessId = SelectedProcess?.ProcessID ?? 0;
        var processToCheckId = processToCheck.ProcessID;
        return currentProcessId == processToCheckId;
    }
}
