/*
 * Loads and submits the ratings of one estimate, whose id is copied from
 * EstimateViewModel.SelectedId when the view model is built. GetDetails fetches the rating options
 * and any saved votes, and InitModel turns them into Stars. ProffesionalVotes and DradetixVotes
 * then hand out clones of Stars filtered by type. AddVote posts the edited ratings with a comment
 * and, on success, replaces Stars with the list that was sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reactive;
using Dradetix.Core.Dto;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Bss.Core.Extensions;
using HouseProject.Core.Dto;
using HouseProject.Core.Extensions;
using HouseProject.Core.Services.Contracts;
using Splat;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public class RatingViewModel : BaseViewModel
    {
        readonly IEstimateService _service;
        /// <summary>
        /// Read once at construction; a later change to EstimateViewModel.SelectedId does not reach
        /// this instance.
        /// </summary>
        readonly int SelectId = EstimateViewModel.SelectedId;

        public RatingViewModel(IEstimateService service = null)
        {
            _service = service ?? Locator.Current.GetService<IEstimateService>();
        }

        #region Properties

        public int Id { get; set; }

        public string Comment { get; set; }

        public float Total { get; set; }

        public bool Vote { get; set; }

        public IList<RatingDetailsViewModel> Stars { get; set; }


        public IList<RatingDetailsViewModel> ProffesionalVotes => GetList("professional");

        public IList<RatingDetailsViewModel> DradetixVotes => GetList("app");

        #endregion

        # region Methods

        /// <summary>
        /// Cold observable that reads the HTTP body as a string, parses it as JSON and fills the
        /// model only when the response is valid. It emits one Unit and completes in either case,
        /// and stays silent if disposed before the reply.
        /// </summary>
        public IObservable<Unit> GetDetails()
        {
            return System.Reactive.Linq.Observable.Create<Unit>(obser =>
           {

               var booleanDisposable = new System.Reactive.Disposables.BooleanDisposable();

               _service.GetRatingDetails(SelectId).Subscribe(async resp =>
               {


                   if (booleanDisposable.IsDisposed) return;

                   var result = await resp.Content.ReadAsStringAsync();

                   var data = result.FromJSON<ResponseDto<RatingDetailsDto>>();

                   if (data.IsValid()) InitModel(data);

                   obser.OnNext(Unit.Default);
                   obser.OnCompleted();

               }, OnError);

               return booleanDisposable;

           });
        }

        void InitModel(ResponseDto<RatingDetailsDto> resp)
        {
            if (!string.IsNullOrEmpty(resp.error))
            {
                OnUpdate(UpdateState.EmptyData);
                OnError(new Exception(resp.error));
                return;
            }

            var model = resp.data;
            Id = model.estimate_id.ToInt();
            // Any saved option means the user has voted already; saved scores are then looked up
            // for each option by its id.
            Vote = model.rating_options_saved.Any();
            Comment = model.estimate_rating_comment;

            Stars = new List<RatingDetailsViewModel>();
            foreach (var item in model.rating_options)
            {
                var star = new RatingDetailsViewModel();
                star.Id = item.rating_option_id.ToInt();
                star.Title = item.rating_option_title;
                star.Type = item.rating_option_type;

                var result = string.Empty;
                if (Vote)
                    result = model.rating_options_saved.FirstOrDefault(x => x.rating_vote_option_id == item.rating_option_id)?.rating_vote_score_mobile;


                // Without a saved score the value is 0. Otherwise it is divided by 20 with integer
                // division, so "80" gives 4 and "90" also gives 4.
                star.Percent = Vote && !result.IsNullOrEmpty() ? result.ToInt() : 0;
                star.Percent /= 20;

                Stars.Add(star);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each item's Id is sent as question_id and its Percent, unchanged, as
        /// question_star_number, all packed into one JSON string. Emits whether the server accepted
        /// the vote, then completes.
        /// </summary>
        public IObservable<bool> AddVote(IList<RatingDetailsViewModel> viewModel, string comment)
        {

            return System.Reactive.Linq.Observable.Create<bool>(obser =>
           {

               Loading.Show();

               var rating = new InsertRatingDto
               {
                   estimate_rating_comment = comment,
                   quote_id = SelectId.ToString(),
                   user_id = UserViewModel.User.user_id.ToString()
               };

               var list = new List<QuestionsRating>();
               foreach (var v in viewModel)
               {
                   var question = new QuestionsRating
                   {
                       question_id = v.Id.ToString(),
                       question_star_number = v.Percent.ToString()
                   };

                   list.Add(question);
               }

               rating.questions_rating_values = list.ToJSON();

               _service.AddRating(rating).Subscribe(resp =>
               {

                   Loading.Hide();

                   if (resp.IsValid())
                   {
                       // On success Stars becomes the very list passed in, so later edits to those
                       // items also change Stars.
                       Stars = viewModel;
                   }
                   obser.OnNext(resp.IsValid());
                   obser.OnCompleted();

               }, OnError);

               // Returns an empty disposable, so unsubscribing does not cancel a request that is
               // already running.
               return System.Reactive.Disposables.Disposable.Empty;

           });
        }

        IList<RatingDetailsViewModel> GetList(string type)
        {
            var list = new List<RatingDetailsViewModel>();
            if (Stars.IsNullOrEmpty())
                return list;

            // Each call returns fresh clones, so edits to the returned items never change Stars
            // and every access to ProffesionalVotes or DradetixVotes builds new objects.
            list.AddRange(Stars.Where(s => s.Type == type).Select(r => (RatingDetailsViewModel)r.Clone()));

            return list;
        }

        #endregion
    }
}
