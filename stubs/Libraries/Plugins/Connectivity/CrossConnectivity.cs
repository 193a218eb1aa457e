// Stand-in of Xam.Plugin.Connectivity: the machine's own network state.
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static bool IsSupported => true;

        public static IConnectivity Current { get; } = new ConnectivityImplementation();

        class ConnectivityImplementation : IConnectivity
        {
            public ConnectivityImplementation()
            {
                NetworkChange.NetworkAvailabilityChanged += OnAvailabilityChanged;
            }

            public event ConnectivityChangedEventHandler ConnectivityChanged;

            /// <summary>
            /// Reads the machine's network state through System.Net.NetworkInformation, while the
            /// plugin on Android asks Android's ConnectivityManager for an active network.
            /// </summary>
            public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();

            /// <summary>
            /// Tries a TCP connection to the host (a name or an address with its port; port 80
            /// otherwise) within the timeout.
            /// </summary>
            public async Task<bool> IsReachable(string host, int msTimeout = 5000)
            {
                var uri = Uri.TryCreate(host, UriKind.Absolute, out var parsed) && !string.IsNullOrEmpty(parsed.Host) ? parsed : null;
                using (var client = new TcpClient())
                {
                    try
                    {
                        var connect = client.ConnectAsync(uri?.Host ?? host, uri?.Port ?? 80);
                        if (await Task.WhenAny(connect, Task.Delay(msTimeout)) != connect)
                            return false;
                        await connect;
                        return true;
                    }
                    catch (SocketException)
                    {
                        return false;
                    }
                }
            }

            public void Dispose()
            {
                NetworkChange.NetworkAvailabilityChanged -= OnAvailabilityChanged;
            }

            void OnAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
            {
                ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = e.IsAvailable });
            }
        }
    }
}
