// Stand-in of the framework's typed view holder and of the adapter built from a holder factory.
using System;
using Android.Support.V7.Widget;
using Android.Views;

namespace Bss.Droid.Widgets
{
    public abstract class AbsViewHolder<T> : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Fills the [InjectView] members from the item view, then runs OnCreate.
        /// </summary>
        protected AbsViewHolder(View itemView) : base(itemView)
        {
            Cheeseknife.Cheeseknife.Inject(this, itemView);
            OnCreate();
        }

        public virtual void OnCreate()
        {
        }

        public abstract void Bind(T model);
    }

    public static class RVAdapterFactory
    {
        public static RVBaseAdapter<T, AbsViewHolder<T>> CreateAdapter<T>(Func<LayoutInflater, ViewGroup, AbsViewHolder<T>> createHolder) =>
            new HolderAdapter<T>(createHolder);

        sealed class HolderAdapter<T> : RVBaseAdapter<T, AbsViewHolder<T>>
        {
            readonly Func<LayoutInflater, ViewGroup, AbsViewHolder<T>> _createHolder;

            internal HolderAdapter(Func<LayoutInflater, ViewGroup, AbsViewHolder<T>> createHolder)
            {
                _createHolder = createHolder;
            }

            public override AbsViewHolder<T> CreateHolder(ViewGroup parent, int viewType) => _createHolder(LayoutInflater.From(parent.Context), parent);

            public override void OnBindViewHolder(AbsViewHolder<T> holder, int position) => holder.Bind(DataSource[position]);
        }
    }
}
