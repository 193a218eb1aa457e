// Stand-in of Xam.Plugin.Connectivity's contract.
using System;
using System.Threading.Tasks;

namespace Plugin.Connectivity.Abstractions
{
    /// <summary>
    /// Lacks the plugin's connection types, bandwidths, remote-reachability check and
    /// connection-type event.
    /// </summary>
    public interface IConnectivity : IDisposable
    {
        event ConnectivityChangedEventHandler ConnectivityChanged;

        bool IsConnected { get; }

        Task<bool> IsReachable(string host, int msTimeout = 5000);
    }

    public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }
}
