/*
 * Groups rating detail view models under a section title; both are set once in the constructor and
 * only read afterwards.
 */
using Dradetix.Core.ViewModels;
using HouseProject.Core.ViewModels.MyRequest;
using ReactiveUI;

namespace Selrebex.Core.ViewModels.Alarm
{
    public class RatingSectionViewModel : BaseViewModel
    {

        public RatingSectionViewModel(string title, ReactiveList<RatingDetailsViewModel> items)
        {
            Title = title;
            Items = items;
        }


        public string Title { get; }
        public ReactiveList<RatingDetailsViewModel> Items { get; }


    }
}
