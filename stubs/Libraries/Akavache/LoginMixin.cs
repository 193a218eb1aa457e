// Stand-in of Akavache's login helpers over the secure cache.
using System;
using System.Reactive;

namespace Akavache
{
    public static class LoginMixin
    {
        public static IObservable<Unit> SaveLogin(this ISecureBlobCache cache, string user, string password, string host = "default",
            DateTimeOffset? absoluteExpiration = null) =>
            cache.InsertObject("login:" + host, new LoginInfo(user, password), absoluteExpiration);

        public static IObservable<LoginInfo> GetLoginAsync(this ISecureBlobCache cache, string host = "default") =>
            cache.GetObject<LoginInfo>("login:" + host);

        public static IObservable<Unit> EraseLogin(this ISecureBlobCache cache, string host = "default") =>
            cache.Invalidate("login:" + host);
    }

    public class LoginInfo
    {
        public LoginInfo(string username, string password)
        {
            UserName = username;
            Password = password;
        }

        public string UserName { get; }

        public string Password { get; }
    }
}
