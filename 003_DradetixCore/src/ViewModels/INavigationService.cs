namespace Dradetix.Core.ViewModels
{
    /// <summary>
    /// The navigation service navigates between pages and viewModels.
    /// </summary>
    public interface INavigationService
    {
        /// <summary>
        /// Navigate back in the view stack.
        /// </summary>
        void GoBack();
    }
}
