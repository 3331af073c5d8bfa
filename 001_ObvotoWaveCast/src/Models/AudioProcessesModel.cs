/*
 * Keeps cached lists of local and remote audio processes, filled from WaveCastAPI and updated by
 * BackendConnection process events. Init rebuilds both lists; add and remove events from the
 * backend change them and are passed on only when a list actually changed. A process selection
 * reported by the backend is matched by id against one list, picked by application mode, and
 * raised as ProcessSetFromRemote. Setting the process goes straight to WaveCastAPI.
 */
using Obvoto.WaveCast.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvoto.WaveCast.Models
{
    public class AudioProcessesModel
    {
        /// <summary>
        /// Read only in HandleProcessChangedFromRemote, to pick which list a reported process id is
        /// searched in.
        /// </summary>
        private readonly ApplicationModeModel ModeModel;

        //List of local Process that are heard
        private List<AudioProcess> mLocalProcessList = new List<AudioProcess>();

        //List of remote Processes that are heard
        private List<AudioProcess> mRemoteProcessList = new List<AudioProcess>();


        public delegate void ProcessAddedHandler(AudioProcess process, bool remote);
        public delegate void ProcessRemovedHandler(AudioProcess process, bool remote);
        public delegate void ProcessSetFromRemoteHandler(AudioProcess process);
        public event ProcessAddedHandler ProcessAdded;
        public event ProcessRemovedHandler ProcessRemoved;
        public event ProcessSetFromRemoteHandler ProcessSetFromRemote;


        public AudioProcessesModel(BackendConnection backendConnection, ApplicationModeModel modeModel)
        {
            ModeModel = modeModel;

            backendConnection.ProcessAdded += HandleProcessAdded;
            backendConnection.ProcessRemoved += HandleProcessRemoved;
            backendConnection.ProcessChanged += HandleProcessChangedFromRemote;
        }


        public void Init()
        {
            GetLocalProcesses();
            GetRemoteProcesses();
        }

        public List<AudioProcess> ReturnRemoteProcesses()
        {
            return mRemoteProcessList;
        }

        /// <summary>
        /// An empty list triggers a fresh engine query on every call, so a side with no processes
        /// is queried each time this is called.
        /// </summary>
        public List<AudioProcess> ReturnLocalProcess()
        {
            if ( mLocalProcessList.Count == 0)
            {
                GetLocalProcesses();
            }
            
            return mLocalProcessList;
        }

        public bool GetLocalProcesses()
        {
            // Each call rebuilds the list from scratch rather than appending.
            mLocalProcessList.Clear();

            int processesCount = WaveCastAPI.GetLocalProcessCount();

            for (uint i = 0; i < processesCount; i++)
            {
                WaveCastAPI.EGACProcessInstance proc;

                // The call's result is not checked, and only processes that pass IsValid are kept.
                WaveCastAPI.GetLocalProcessAtIndex(i, out proc);

                AudioProcess process = new AudioProcess(proc.ProcessID)
                {
                    ProcessName = proc.FriendlyName,
                    ImageIcon = proc.IconPath
                };

                if (process.IsValid())
                {
                    mLocalProcessList.Add(process);
                }
            }
            return mLocalProcessList.Count > 0;
        }

        /// <summary>
        /// Same rebuild as GetLocalProcesses, but it reads remote processes.
        /// </summary>
        public bool GetRemoteProcesses()
        {
            mRemoteProcessList.Clear();

            int processesCount = WaveCastAPI.GetRemoteProcessCount();

            for (uint i = 0; i < processesCount; i++)
            {
                WaveCastAPI.EGACProcessInstance proc;

                WaveCastAPI.GetRemoteProcessAtIndex(i, out proc);

                AudioProcess process = new AudioProcess(proc.ProcessID)
                {
                    ProcessName = proc.FriendlyName,
                    ImageIcon = proc.IconPath
                };

                if (process.IsValid())
                {
                    mRemoteProcessList.Add(process);
                }
            }

            return mRemoteProcessList.Count > 0;
        }

        public uint GetCurrentSelectedProcessID()
        {
            return WaveCastAPI.GetCurrentSelectedProcessID();
        }


        public void SetProcess(uint applicationId)
        {
            WaveCastAPI.SetProcess(applicationId);
        }

        /// <summary>
        /// A process already in the target list, as judged by Contains, is neither added again nor
        /// announced.
        /// </summary>
        public void HandleProcessAdded(AudioProcess process, bool remote)
        {
            bool processExist = false;

            if (remote)
            {
                if (mRemoteProcessList.Contains(process))
                {
                    processExist = true;
                }
                else
                {
                    mRemoteProcessList.Add(process);
                }

            } else
            {
                if (mLocalProcessList.Contains(process))
                {
                    processExist = true;
                }
                else
                {
                    mLocalProcessList.Add(process);
                }
            }

            if (!processExist)
            {
                ProcessAdded?.Invoke(process, remote);
            }
            
        }

        /// <summary>
        /// ProcessRemoved fires only when Remove found a matching entry in the chosen list.
        /// </summary>
        public void HandleProcessRemoved(AudioProcess process, bool remote)
        {
            bool removed;
            if (remote)
            {
                removed = mRemoteProcessList.Remove(process);
            }
            else
            {
                removed = mLocalProcessList.Remove(process); 
            }

            if (removed)
            {
                ProcessRemoved?.Invoke(process, remote);
            }

        }

        /// <summary>
        /// Unlike the device handlers, gaming mode searches the local list and streaming mode the
        /// remote list. Only the first process with a matching id is raised, and nothing is raised
        /// when there is no match or neither mode is set.
        /// </summary>
        public void HandleProcessChangedFromRemote(uint processID)
        {
            if (ModeModel.IsGamingMode)
            {
                foreach (AudioProcess process in mLocalProcessList)
                {
                    if (processID == process.ProcessID)
                    {
                        ProcessSetFromRemote?.Invoke(process);
                        break;
                    }
                }
            }
            else if(ModeModel.IsStreamingMode)
            {
                foreach (AudioProcess process in mRemoteProcessList)
                {
                    if (processID == process.ProcessID)
                    {
                        ProcessSetFromRemote?.Invoke(process);
                        break;
                    }
                }
            }


        }

    }
}
