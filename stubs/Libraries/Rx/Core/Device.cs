// Stand-in of the framework's platform start: a platform's registrations go into the service locator.
using Splat;

namespace Rx.Core
{
    public static class Device
    {
        public static void Initialize(IRegistrations registrations) => registrations.Register(Locator.CurrentMutable);
    }

    public interface IRegistrations
    {
        void Register(IMutableDependencyResolver resolver);
    }
}
