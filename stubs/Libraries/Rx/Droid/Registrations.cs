// Stand-in of the framework's Android registrations: how bindings see widget properties change.
using ReactiveUI;
using Rx.Core;
using Splat;

namespace Rx.Droid
{
    public class Registrations : IRegistrations
    {
        public void Register(IMutableDependencyResolver resolver) =>
            resolver.Register(() => new AndroidObservableForWidgets(), typeof(ICreatesObservableForProperty));
    }
}
