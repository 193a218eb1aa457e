// Stand-in of the framework's loading-indicator contract.
namespace Rx.Core.Views
{
    public interface ILoadingView
    {
        bool IsShowing { get; }

        void Show();

        void Hide();
    }
}
