/*
 * Loads a professional's comments from the comments service in pages of 20 and maps each one to a
 * CommentViewModel with a formatted date. Update fetches the first page and reports the Waiting
 * and Updated states, while LoadMore fetches starting at PositionList. Each page replaces Model,
 * is appended to AllItems and is pushed through WhenItemLoad. PositionList is only read here, so
 * IsFinish depends on whoever sets it.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Dradetix.Core.Extensions;
using Bss.Core.Extensions;
using Dradetix.Core.Dto;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Dto;
using HouseProject.Core.Extensions;
using HouseProject.Core.Services.Contracts;
using HouseProject.Core.ViewModels.Professionals;
using Splat;

namespace HouseProject.Core.ViewModels.Professionals
{
    public class CommentsViewModel : BaseViewModel
    {
        public CommentsViewModel(ICommentsServices service = null)
        {
            // An injected service wins. Otherwise the Splat locator supplies one.
            _service = service ?? Locator.Current.GetService<ICommentsServices>();
        }
        public IList<CommentViewModel> AllItems { get; } = new List<CommentViewModel>();
        private Subject<IList<CommentViewModel>> SubjectLoadMore { get; set; } = new Subject<IList<CommentViewModel>>();
        ICommentsServices _service;
        public IList<CommentViewModel> Model { get; private set; }
        public event EventHandler OnShowNoInfoDialog;
        public int PositionList { get; set; }
        /// <summary>
        /// Compares the server's total with the current offset. For example, a total of 45 at
        /// position 40 is not finished, and at 45 it is. Before any load both are 0, so it reports
        /// finished.
        /// </summary>
        public bool IsFinish { get => TotalItem <= PositionList; }
        public int TotalItem { get; set; }

        public override void Update()
        {
            base.Update();
            OnUpdate(UpdateState.Waiting);

            // The professional comes from the static SelectedId shared with the other professional
            // view models, and the request asks for offset 0 and count 20.
            _service
                .GetComments(ProfessionalViewModel.SelectedId, 0,20)
                .Subscribe(resp =>
                {
                    InitModel(resp);
                    OnUpdate(UpdateState.Updated);
                }, OnError);
        }
        public IObservable<IList<CommentViewModel>> WhenItemLoad
        {
            get => SubjectLoadMore.AsObservable();
        }
        public void LoadMore()
        {
            // Unlike Update, this raises no update states. It only feeds InitModel, which appends
            // to AllItems and emits on WhenItemLoad.
            _service
                .GetComments(ProfessionalViewModel.SelectedId, PositionList,20)
                .Subscribe(resp =>
                {
                    InitModel(resp);
                }, OnError);
        }
        void InitModel(ResponseDto<CommentDto> resp)
        {
            Model = new List<CommentViewModel>();
            // Null data is checked before the error text, so a reply carrying both raises the
            // no-info event instead of OnError. Either early exit leaves Model empty and AllItems
            // unchanged.
            if (resp.data == null)
            {
                OnShowNoInfoDialog?.Invoke(this, EventArgs.Empty);
                return;
            }
            if (!string.IsNullOrEmpty(resp.error))
            {
                OnError(new Exception(resp.error));
                return;
            }
            
            // The total comes from the server and is what IsFinish compares PositionList against.
            TotalItem = resp.data.total;
            Model = AddRangeComments(resp.data.list_of_comments);
            AllItems.AddRange(Model);
            SubjectLoadMore.OnNext(Model);
        }
        IList<CommentViewModel> AddRangeComments(IList<ListOfComment> list)
        {
            IList<CommentViewModel> commentModel = new List<CommentViewModel>();
            if(list == null)
            {
                return commentModel;
            }
            foreach (var item in list)
            {
                // The raw creation timestamp is parsed with CustomDateParse and reformatted as a
                // date-and-hour string for display.
                var date = item.quote_comment_created.CustomDateParse().AppDateAndHourToString();
                CommentViewModel opt = new CommentViewModel()
                {
                    Id = item.user_id,
                    Name = item.user_name,
                    Date = date,
                    Message = item.quote_comment_text
                };
                commentModel.Add(opt);
            }
            return commentModel;
        }
    }
    public class CommentViewModel : BaseViewModel
    {
        public string Name { get; set; }
        public string Date { get; set; }
        public string Message { get; set; }
        public string Id { get; set; }
    }
}
