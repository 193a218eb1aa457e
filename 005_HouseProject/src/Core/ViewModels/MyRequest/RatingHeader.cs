/*
 * Shows a group title made by formatting textFormated with the group's total. The title is rebuilt
 * each time the list reports a new total, so views bound to Title update.
 */
using System;
using Dradetix.Core.Extensions;
using HouseProject.Core.DataStructure;
using ReactiveUI;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public class RatingHeader : ReactiveObject
    {
        private string _title = string.Empty;
        public RatingHeader(RatingDetailObservableList rating, string textFormated)
        {
            Title = string.Format(textFormated, rating.Total);
            Rating = rating;


            rating.WhenRatingChange.Subscribe(r =>
            {
                Title = string.Format(textFormated, r);
            });
        }

        public string Title
        {
            get => _title;
            protected set
            {
                // Raises PropertyChanged only when the formatted text actually differs.
                this.RaiseAndSetIfChanged(ref _title, value);
            }
        }


        public RatingDetailObservableList Rating { get; }


    }
}
