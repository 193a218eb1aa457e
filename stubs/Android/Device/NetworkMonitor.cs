// Counts the HTTP requests of the process in flight, from HttpClient's "HttpHandlerDiagnosticListener" events.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.Device
{
    sealed class NetworkMonitor : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
    {
        static readonly NetworkMonitor Instance = new NetworkMonitor();
        static IDisposable _subscription;
        static int _inFlight;

        internal static int InFlight => Volatile.Read(ref _inFlight);

        internal static void Ensure()
        {
            if (_subscription == null)
            {
                _subscription = DiagnosticListener.AllListeners.Subscribe(Instance);
            }
        }

        void IObserver<DiagnosticListener>.OnNext(DiagnosticListener listener)
        {
            if (listener.Name == "HttpHandlerDiagnosticListener")
            {
                listener.Subscribe(Instance);
            }
        }

        void IObserver<KeyValuePair<string, object>>.OnNext(KeyValuePair<string, object> e)
        {
            if (e.Key == "System.Net.Http.HttpRequestOut.Start")
            {
                Interlocked.Increment(ref _inFlight);
            }
            else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
            {
                Interlocked.Decrement(ref _inFlight);
            }
        }

        void IObserver<DiagnosticListener>.OnCompleted()
        {
        }

        void IObserver<DiagnosticListener>.OnError(Exception error)
        {
        }

        void IObserver<KeyValuePair<string, object>>.OnCompleted()
        {
        }

        void IObserver<KeyValuePair<string, object>>.OnError(Exception error)
        {
        }
    }
}
