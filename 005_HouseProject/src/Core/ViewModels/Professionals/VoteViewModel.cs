/*
 * Builds a list of per-user votes from rating details handed in at construction, with no service
 * call. Update signals Waiting, rebuilds Model and then signals Updated. A null or empty input
 * raises the no-info event instead.
 */
using System;
using System.Collections.Generic;
using Dradetix.Core.ViewModels;
using Bss.Core.Extensions;
using HouseProject.Core.Extensions;
using HouseProject.Core.ViewModels.Professionals;

namespace HouseProject.Core.ViewModels.Professionals
{
    public class VoteViewModel : BaseViewModel
    {
        IList<UsersItemRatingDetail> ratingData;
        public event EventHandler OnShowNoInfoDialog;
        public IList<VoteModel> Model { get; private set; }
        public VoteViewModel(IList<UsersItemRatingDetail> ratingData)
        {
            this.ratingData = ratingData;
        }
        public override void Update()
        {
            base.Update();
            OnUpdate(UpdateState.Waiting);
            InitModel();
        }

        void InitModel()
        {
            Model = new List<VoteModel>();
            // On null or empty input, Model is left as an empty list, the no-info event fires and
            // Updated is still reported so the waiting state ends.
            if (ratingData.IsNullOrEmpty())
            {
                OnShowNoInfoDialog?.Invoke(this, EventArgs.Empty);
                OnUpdate(UpdateState.Updated);
                return;
            }
            foreach (var item in ratingData)
            {
                var opt = new VoteModel()
                {
                    Id = item.UserId,
                    Name  = item.UserName,
                    Rating = item.Total.ToInt()
                };
                Model.Add(opt);
            }
            OnUpdate(UpdateState.Updated);
        }
        public class VoteModel
        {
            public string Name { get; set; }
            public int Rating { get; set; }
            public string Id { get; set; }
        }
    }
}
