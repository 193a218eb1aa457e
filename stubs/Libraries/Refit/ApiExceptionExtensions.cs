// Stand-in of Refit's old synchronous ApiException.GetContentAs<T>(), over GetContentAsAsync<T>().
namespace Refit
{
    public static class ApiExceptionExtensions
    {
        public static T GetContentAs<T>(this ApiException exception) => exception.GetContentAsAsync<T>().GetAwaiter().GetResult();
    }
}
