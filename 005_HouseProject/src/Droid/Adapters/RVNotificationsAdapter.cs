/*
 * Binds a reactive list of notification view models to expandable rows. Each holder forwards its
 * Selected stream to the base adapter's OnElementSelected. ReactiveUI bindings push the view
 * model's Extended, Read and IsSyncWithServer values into private view properties, which restyle
 * the row: they set description visibility, dim the text and switch the bell icon, and colour the
 * title red or black.
 */
using System;
using System.Linq.Expressions;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using HouseProject.Core.ViewModels.Notifications;
using HouseProject.Droid.Views;
using ReactiveUI;
using ReactiveUI.Android.Support;
using Rx.Droid.RxViews;

namespace HouseProject.Droid.Adapters
{
    public class RVNotificationsAdapter : ReactiveRecyclerViewAdapterFixed<NotificationItemViewModel>
    {
        public RVNotificationsAdapter(IReadOnlyReactiveList<NotificationItemViewModel> itemViewModels)
            : base(itemViewModels)
        {
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.notification_item, parent, false);

            var vh = new ViewHolder(view);
            // This subscription is made once per created holder, so a recycled holder keeps
            // reporting selections without resubscribing.
            vh.Selected.Subscribe(OnElementSelected);
            return vh;
        }

        public class ViewHolder : ReactiveRecyclerViewViewHolder<NotificationItemViewModel>
        {
            [InjectView(Resource.Id.ll_container)]
            LinearLayout LlContainer { get; set; }

            [InjectView(Resource.Id.img_icon)]
            ImageView ImgIcon { get; set; }
            [InjectView(Resource.Id.txt_title)]
            TextView TxtTitle { get; set; }
            [InjectView(Resource.Id.txt_date)]
            TextView TxtDate { get; set; }
            [InjectView(Resource.Id.txt_description)]
            TextView TxtDescription { get; set; }

            /// <summary>
            /// This is derived from the description's visibility rather than stored, so the
            /// expanded state is whatever the view currently shows.
            /// </summary>
            bool IsExtended
            {
                get { return TxtDescription.Visibility == ViewStates.Visible; }
                set { TxtDescription.Visibility = value.ToViewState(true); }
            }

            bool _read;
            bool Read
            {
                get { return _read; }
                set
                {
                    // This guard restyles the row only on a real change, so repeated binding
                    // updates with the same value do no view work.
                    if (_read == value) return;
                    _read = value;
                    SetRead(value);
                }
            }

            bool _isSyncWithServer = true;
            bool IsSyncWithServer
            {
                get { return _isSyncWithServer; }
                set
                {
                    if (_isSyncWithServer == value) return;
                    _isSyncWithServer = value;
                    SetIsSyncWithServer(value);
                }
            }

            public ViewHolder(View view) : base(view)
            {
                Cheeseknife.Inject(this, view);
                // set type face
                TxtTitle.Typeface = MyFont.Bold;
                TxtDate.Typeface = MyFont.Bold;
                TxtDescription.Typeface = MyFont.Regular;
                // The description stays collapsed until the Extended binding shows it.
                TxtDescription.Visibility = ViewStates.Gone;


                // The unread style is applied directly here, because Read starts false and its
                // setter would skip an unchanged value.
                SetRead(false);

                // binding
                this.OneWayBind(ViewModel, e => e.Extended, v => v.IsExtended);
                this.OneWayBind(ViewModel, e => e.Read, v => v.Read);
                this.OneWayBind(ViewModel, e => e.IsSyncWithServer, v => v.IsSyncWithServer);
                this.OneWayBind(ViewModel, vm => vm.Title, v => v.TxtTitle.Text);
                this.OneWayBind(ViewModel, vm => vm.CreatedAtString, v => v.TxtDate.Text);
                this.OneWayBind(ViewModel, vm => vm.Description, v => v.TxtDescription.Text);
            }

            private void SetRead(bool read)
            {
                // Read rows are drawn at 60% opacity and unread rows fully opaque, applied to the
                // icon and all three texts.
                var alpha = read ? .6f : 1;

                ImgIcon.SetImageResource(read ? Resource.Drawable.bell_off : Resource.Drawable.bell_on);

                TxtTitle.Alpha = alpha;
                TxtDate.Alpha = alpha;
                TxtDescription.Alpha = alpha;
                ImgIcon.Alpha = alpha;
            }

            private void SetIsSyncWithServer(bool isSyncWithServer)
            {
                // The title turns red when the notification is not in sync with the server.
                var titleColor = isSyncWithServer ? Color.Black : Color.Red;

                TxtTitle.SetTextColor(titleColor);
            }
        }
    }
}
