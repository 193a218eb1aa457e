// Stand-in of the framework's toast contract.
namespace Rx.Core.Views
{
    public interface IToast
    {
        void ShowMessage(string message, ToastLength duration = ToastLength.Long);
    }

    public enum ToastLength
    {
        Short,
        Long,
        Fast
    }
}
