/*
 * Exposes WaveCast settings and keeps a cached list of valid network adapters in sync with the
 * native API. The constructor subscribes to BackendConnection.NetworkListChanged; Init fills the
 * cache for the first time. On each backend change notice the cache is rebuilt first, and only
 * then is this class's own NetworkListChanged raised, so listeners read the fresh list.
 */
using Obvoto.BaseClasses.WinUI.Settings;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;

namespace Obvoto.WaveCast.Services
{
    public class Configuration
    {
        public Configuration(BackendConnection backendConnection)
        {
            backendConnection.NetworkListChanged += OnNetworkAdapterListChanged;
        }

        public void Init()
        {
            SetNetworkAdapters();
        }

        public static BaseClasses.Core.Settings.Setting<BaseClasses.WinUI.Theme.ThemePreference> Theme { get => CommonUiSettings.Theme; }

        /// <summary>
        /// Resolves the settings service from the app's service provider on every read, instead of
        /// caching it.
        /// </summary>
        public static bool KeepAppMinimized { get => App.Current.Services.GetRequiredService<BaseClasses.Core.Settings.ISettingsService>().Get<bool>(BaseClasses.Core.Settings.CommonSettings.KeepAppMinimized); }

        public bool AutoConnect { get => WaveCastAPI.GetAutoConnectSetting(); set => WaveCastAPI.SetAutoConnectSetting(value); }

        /// <summary>
        /// The setter reads the current latency from the API first and writes only when the value
        /// differs, so setting the same value makes no native call.
        /// </summary>
        public int BufferLatency { get => WaveCastAPI.GetBufferLatency(); set { if (BufferLatency != value) { WaveCastAPI.SetBufferLatency(value); } } }

        public event Action NetworkListChanged;

        /// <summary>
        /// One list instance is cleared and refilled in place, so a reference returned by
        /// GetNetworkAdapters sees later refreshes.
        /// </summary>
        private List<NetworkAdapter> mNetworkAdapters = new List<NetworkAdapter>();

        /// <summary>
        /// Returns true when at least one valid adapter was kept. A count of zero or less skips the
        /// loop and leaves the list empty; adapters that fail IsValid are dropped, so the list can
        /// hold fewer entries than the API reports.
        /// </summary>
        private bool SetNetworkAdapters()
        {
            mNetworkAdapters.Clear();
            int adapterCount = WaveCastAPI.GetNetworkAdapterCount();

            for (uint i = 0; i < adapterCount; i++)
            {
                WaveCastAPI.GetNetworkAdapterAtIndex(i, out WaveCastAPI.EGACNetworkAdapterInstance adapter);
                NetworkAdapter newAdapter = new NetworkAdapter
                {
                    ID = adapter.ID,
                    NetworkName = adapter.NetworkName,
                    AdapterName = adapter.AdapterName,
                    Recommended = (AdapterVisibilityType)adapter.Recommended,
                    Type = (AdapterType)adapter.Type
                };

                if (newAdapter.IsValid())
                {
                    mNetworkAdapters.Add(newAdapter);
                }
            }
            return mNetworkAdapters.Count > 0;
        }

        public void ChangeCurrentNetworkAdapter(ulong ID)
        {
            WaveCastAPI.ChangeCurrentNetworkAdapter(ID);
        }

        /// <summary>
        /// Returns the cached list itself; its contents change when OnNetworkAdapterListChanged
        /// runs.
        /// </summary>
        public List<NetworkAdapter> GetNetworkAdapters()
        {
            return mNetworkAdapters;
        }

        public void OnNetworkAdapterListChanged()
        {
            SetNetworkAdapters();
            NetworkListChanged?.Invoke();
        }
    }
}
