/*
 * Presents payment methods as a three-column selectable grid. The outer RecyclerView creates one
 * internal adapter and forwards Items, CurrentItemSelected, ItemSelected and IsEnabled to it. The
 * adapter sizes each cell to a third of the screen width less margins, turns taps into selection
 * changes while enabled, and redraws only the old and new selected cells. The view holder shows
 * each method's name and icon and marks the chosen one through the image's Selected state.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Util;
using Bss.Droid.Cheeseknife;
using HouseProject.Core.Models;
using Dradetix.Core.Models;
using ReactiveUI;
using HouseProject.Core;
using RatingBar = Android.Widget.RatingBar;
using Splat;
using Bss.Droid.Extensions;
using Android.Support.V7.Widget;

namespace HouseProject.Droid.Views.Estimate
{
    public class EstimatePaymantView : Android.Support.V7.Widget.RecyclerView
    {
        InternalAdapter _adapter;

        public EstimatePaymantView(Context context) : base(context)
        {
            Initialize();
        }

        public EstimatePaymantView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public EstimatePaymantView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        public IList<PaymentModel> Items
        {
            get => _adapter.Items;
            set => _adapter.Items = value;
        }

        public int CurrentItemSelected
        {
            get => _adapter.CurrentItemSelected;
            set => _adapter.CurrentItemSelected = value;
        }

        /// <summary>
        /// Subscribers attach straight to the adapter's event, so they receive the new index on
        /// every selection change.
        /// </summary>
        public event EventHandler<int> ItemSelected { add => _adapter.ItemSelected += value; remove => _adapter.ItemSelected -= value; }

        public bool IsEnabled { get => _adapter.IsEnabled; set => _adapter.IsEnabled = value; }


        void Initialize()
        {
            _adapter = new InternalAdapter();
            // The three columns match the division by 3 in OnCreateViewHolder.
            var gridLayoutManager = new GridLayoutManager(Context, 3);
            SetLayoutManager(gridLayoutManager);
            SetAdapter(_adapter);
        }

        class InternalAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
        {
            public event EventHandler<int> ItemSelected;

            /// <summary>
            /// -1 means nothing is selected; negative indices are never passed to
            /// NotifyItemChanged.
            /// </summary>
            int _currentItem = -1;
            public int CurrentItemSelected
            {
                get => _currentItem;
                set
                {
                    // Setting the same index does nothing and raises no event. Moving from 2 to 5
                    // redraws items 2 and 5, then raises ItemSelected with 5; setting -1
                    // afterwards redraws only 5.
                    if (_currentItem == value)
                        return;

                    var oldVal = _currentItem;
                    _currentItem = value;
                    if (oldVal >= 0)
                        NotifyItemChanged(oldVal);
                    if (_currentItem >= 0)
                        NotifyItemChanged(_currentItem);
                    ItemSelected?.Invoke(this, value);
                }
            }

            IList<PaymentModel> _items;
            public IList<PaymentModel> Items
            {
                // A null list reads as a new empty list, so ItemCount is 0 before Items is
                // assigned.
                get => _items ?? new List<PaymentModel>();
                set
                {
                    _items = value;
                    // Replacing the list redraws every cell, and the selected index is kept as is.
                    NotifyDataSetChanged();
                }
            }

            /// <summary>
            /// Defaults to false, so taps change nothing until a caller enables selection.
            /// </summary>
            public bool IsEnabled { get; set; }

            public override int ItemCount => Items.Count;

            public override void OnBindViewHolder(ViewHolder holder, int position)
            {
                var vh = holder as InternalViewHolder;
                // A cell is marked selected when its position equals the current index.
                vh.Bind(Items[position], CurrentItemSelected == position);
            }

            public override ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
            {
                var inflater = LayoutInflater.FromContext(parent.Context);
                var view = inflater.Inflate(Resource.Layout.estimate_paymant_item, parent, false);
                // Cell width is the full screen width minus 20 dp on each side, split in three.
                // For example, a 1080 px screen where 20 dp converts to 60 px gives (1080 − 120) /
                // 3 = 320 px.
                var columnWidth = Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels;
                columnWidth -= 2 * 20.DpToPixel();
                var lay = view.LayoutParameters;
                lay.Width = (int)(columnWidth / 3f);
                view.LayoutParameters = lay;
                var vh = new InternalViewHolder(view);

                // The handler reads AdapterPosition at tap time rather than capturing a position
                // when the holder is created.
                view.Click += (sender, e) =>
                {
                    if (IsEnabled)
                        CurrentItemSelected = vh.AdapterPosition;
                };

                return vh;
            }
        }

        class InternalViewHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
        {
            readonly ImageView _imageView;
            readonly TextView _textView;

            public InternalViewHolder(View view) : base(view)
            {
                _imageView = view.FindViewById<ImageView>(Resource.Id.image_view);
                _textView = view.FindViewById<TextView>(Resource.Id.text_view);
                // The font is set once when the holder is built, not on every Bind.
                _textView.SetFont(MyFont.Regular);
            }

            public void Bind(PaymentModel paymentModel, bool isSelected)
            {
                _textView.Text = paymentModel.Name;
                _imageView.SetImageResource(GetImageResourceId(paymentModel.TypePayment));
                _imageView.Selected = isSelected;
            }

            static int GetImageResourceId(TypePayment typePayment)
            {
                switch (typePayment)
                {
                    case TypePayment.MyBank:
                        return Resource.Drawable.paypal;

                    case TypePayment.ApplePay:
                        return Resource.Drawable.apple_pay;

                    case TypePayment.SystemPay:
                        return Resource.Drawable.paymant_icon;

                    case TypePayment.PayPal:
                        return Resource.Drawable.paypal;

                    case TypePayment.Master:
                        return Resource.Drawable.contansts;

                    // Any other payment type yields resource id 0.
                    default:
                        return 0;

                }
            }
        }

    }
}
