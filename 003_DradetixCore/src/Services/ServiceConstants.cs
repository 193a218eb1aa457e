/*
 * Base address for the client service, kept in a writable static field rather than a const.
 */
namespace Dradetix.Core.Services
{
    public static class ServiceConstants
    {
        public static string ClientServiceUrl = "https://portal.example/rest/customers";
    }
}
