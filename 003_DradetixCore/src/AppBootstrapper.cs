/*
 * Registers ClientService as the lazily created IClientService singleton in the Splat locator; the
 * static flag makes repeat calls do nothing.
 */
using Dradetix.Core.Services;
using Splat;

namespace Dradetix.Core
{
    public static class AppBootstrapper
    {
        private static bool _wasInit;

        public static void Initialiaze()
        {
            if(_wasInit) return;
            _wasInit = true;

            Locator.CurrentMutable.RegisterLazySingleton(() => new ClientService(), typeof(IClientService));
        }
    }
}
