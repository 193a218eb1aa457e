/*
 * Lets core code run JavaScript in a web view and build post-message callbacks. Navigation and
 * script events go to the IWebViewNavigation set as WeakDelegate.
 */
using System.Threading.Tasks;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public interface IJavascriptInterface
    {
        string GetPostMessageFunctionCallback(string function);

        IWebViewNavigation WeakDelegate { get; set; }

        Task<string> EvaluateJavaScriptAsync(string javascript);
    }
}
