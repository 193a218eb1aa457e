/*
 * Lists comment view models and can append one extra progress row after them. LoadMore toggles
 * that row and notifies RecyclerView, while ItemCount and GetItemViewType place it at index
 * DataSource.Count. CreateHolder picks the layout by view type, and OnBindViewHolder dispatches on
 * the holder's runtime class.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Widgets;
using System;
using Bss.Droid;
using System.Collections.Generic;
using HouseProject.Core.ViewModels.Professionals;

namespace HouseProject.Droid.Adapters
{
    public class RVLoadMoreAdapter : RVBaseAdapter<CommentViewModel, RVLoadMoreAdapter.BaseViewHolder>
    {
        /// <summary>
        /// This field is never assigned, so it keeps 0, which is distinct from the loading type 1.
        /// </summary>
        private int VIEW_TYPE_ITEM;
        private int VIEW_TYPE_LOADING = 1;

        private bool _loadMore;

        public RVLoadMoreAdapter(
            IList<CommentViewModel> items)
            : base(items)
        {
        }

        public void LoadMore(bool shouldLoad)
        {
            // The flag is set before notifying, so ItemCount already reflects the new size. With
            // 10 comments, showing the footer inserts at index 10 (count becomes 11), and hiding
            // it removes at ItemCount, which is 10 again, the footer's old index.
            _loadMore = shouldLoad;

            if (shouldLoad)
                NotifyItemInserted(DataSource.Count);
            else
                NotifyItemRemoved(ItemCount);
        }

        public override int ItemCount
            => _loadMore ? DataSource.Count + 1 : DataSource.Count;

        /// <summary>
        /// Index DataSource.Count exists only while the footer is shown, so every other position is
        /// a comment.
        /// </summary>
        public override int GetItemViewType(int position)
            => position == DataSource.Count
            ? VIEW_TYPE_LOADING
            : VIEW_TYPE_ITEM;

        public override void OnBindViewHolder(
            BaseViewHolder holder,
            int position)
        {
            // The holder's class rather than the view type decides how to bind, and the loading
            // row needs no data.
            if (holder is LoadingViewHolder)
            {
                (holder as LoadingViewHolder)?.Bind();
            }
            else if (holder is UserViewHolder)
            {
                (holder as UserViewHolder)?.Bind(DataSource[position]);
            }
        }

        public override BaseViewHolder CreateHolder(
            ViewGroup parent,
            int viewType)
        {
            if (viewType == VIEW_TYPE_LOADING)
            {
                var view = LayoutInflater.From(parent.Context)
                    .Inflate(Resource.Layout.progress_item, parent, false);

                return new LoadingViewHolder(view);
            }

            var layout = LayoutInflater.From(parent.Context);
            View itemView = layout.Inflate(Resource.Layout.user_item, parent, false);

            return new UserViewHolder(itemView);

        }

        public class BaseViewHolder : RecyclerView.ViewHolder
        {
            public BaseViewHolder(View view) : base(view)
            {
            }
        }

        public class UserViewHolder : BaseViewHolder
        {
            [InjectView(Resource.Id.tv_name)]
            TextView Name { get; set; }
            [InjectView(Resource.Id.tv_date)]
            TextView Date { get; set; }
            [InjectView(Resource.Id.tv_message)]
            TextView Message { get; set; }

            public UserViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
            }

            public void Bind(
                CommentViewModel item)
            {
                // The three text fields are copied straight from the comment, with no formatting
                // here.
                Name.Text = item.Name;
                Date.Text = item.Date;
                Message.Text = item.Message;
            }
        }
        public class LoadingViewHolder : BaseViewHolder
        {
            [InjectView(Resource.Id.progressBar1)]
            ProgressBar ProgressBar { get; set; }

            public LoadingViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
            }

            public void Bind()
            {
                // This is set on every bind, so the bar shows indeterminate progress rather than a
                // fixed value.
                ProgressBar.Indeterminate = true;
            }
        }
    }
}
