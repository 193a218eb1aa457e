/*
 * Tracks whether a loading indicator shows and writes each change into a subject owned by the
 * caller; BaseViewModel passes its loading subject, so changes appear on WhenLoading.
 */
using ReactiveUI;
using Rx.Core.Views;

namespace Dradetix.Core.ViewModels
{
    public class LoadingHelper : ILoadingView
    {
        private readonly ScheduledSubject<bool> _subjectLoading;

        public LoadingHelper(ScheduledSubject<bool> subject)
        {
            _subjectLoading = subject;
        }

        public bool IsShowing { get; private set; }

        public void Show()
        {
            // Repeated Show or Hide calls emit nothing, so subscribers see only real changes.
            if (IsShowing)
                return;

            IsShowing = true;
            _subjectLoading.OnNext(IsShowing);
        }

        public void Hide()
        {
            if (!IsShowing)
                return;

            IsShowing = false;
            _subjectLoading.OnNext(IsShowing);
        }

        public void Toggle()
        {
            if (IsShowing)
                Hide();
            else
                Show();
        }
    }
}
