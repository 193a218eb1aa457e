/*
 * Callbacks from a web view: navigation start and finish, and script messages. DidStartNavigation
 * returns a bool verdict on each URL.
 */
namespace HouseProject.Core.ViewModels.MyRequest
{
    public interface IWebViewNavigation
    {
        bool DidStartNavigation(string url);

        void DidFinishNavigation(string url);

        void DidReceiveScriptMessage(string body);
    }
}
