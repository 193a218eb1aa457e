/*
 * Wraps the Connectivity plugin in one shared instance that reports the connection state and
 * republishes the plugin's change events as an observable. The private constructor hooks the
 * plugin event when Current is created. Each event's IsConnected value is pushed through a subject
 * scheduled on ReactiveUI's main thread scheduler, so subscribers receive it there.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using ReactiveUI;

namespace Dradetix.Core
{
    public class ConnectivityManager : IDisposable
    {
        private readonly ScheduledSubject<bool> _connectivityChanged =
            new ScheduledSubject<bool>(RxApp.MainThreadScheduler);

        private ConnectivityManager()
        {
            CrossConnectivity.Current.ConnectivityChanged += CurrentConnectivityChanged;
        }

        public static ConnectivityManager Current { get; } = new ConnectivityManager();

        public void Dispose()
        {
            // Unhooks the handler before disposing the plugin's shared instance; Current keeps
            // pointing at this object.
            CrossConnectivity.Current.ConnectivityChanged -= CurrentConnectivityChanged;
            CrossConnectivity.Current.Dispose();
        }

        /// <summary>
        /// Platforms the plugin does not support are treated as connected.
        /// </summary>
        public bool IsConnected => !CrossConnectivity.IsSupported || CrossConnectivity.Current.IsConnected;
        public IObservable<bool> ConnectivityChanged => _connectivityChanged.AsObservable();

        public Task<bool> IsReachable(string host)
        {
            // The reachability check gives up after 5000 milliseconds.
            return CrossConnectivity.Current.IsReachable(host, 5000);
        }

        private void CurrentConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            _connectivityChanged.OnNext(e.IsConnected);
        }
    }
}
