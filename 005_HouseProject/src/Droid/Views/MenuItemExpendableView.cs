/*
 * Expandable menu row with a title, an arrow, a divider line and a child list shown through
 * RVMenuChildAdapter. Tapping the row calls Toggle, which flips Checked only while the row is
 * active. Checked rotates the arrow and swaps the divider for the list. IsSelected and IsActive
 * set the title and arrow color, with selection taking precedence. Clicks on child items surface
 * through WhenClick.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using System.Collections.Generic;
using static HouseProject.Droid.Adapters.RVMenuChildAdapter;
using HouseProject.Core;
using Splat;
using Android.Support.V7.Widget;
using Rx.Extensions;
using System;
using Bss.Droid.Widgets;
using HouseProject.Droid.Adapters;

namespace HouseProject.Droid.Views
{
    public class MenuItemExpendableView : LinearLayout, ICheckable
    {
        public Color SelectColor { get; set; } = Colors.Orange.ToNative();

        public Color DefaultColor { get; set; } = Colors.Dark.ToNative();

        public Color InactiveColor { get; set; } = Colors.InactiveColor.ToNative();

        bool _isSelected;
        bool _isActive;
        bool _isChecked;
        /// <summary>
        /// Created at field initialization, so WhenClick and the item methods use the same adapter
        /// that Initialize attaches to the list.
        /// </summary>
        RVMenuChildAdapter _adapter = new RVMenuChildAdapter(new List<string>());


        public MenuItemExpendableView(Context context) : base(context)
        {
            Initialize();
        }

        public MenuItemExpendableView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public MenuItemExpendableView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        [InjectView(Resource.Id.txtMenuTitle)]
        TextView TitleText { get; set; }

        [InjectView(Resource.Id.rvMenuChilds)]
        RecyclerView RecyclerView { get; set; }

        [InjectView(Resource.Id.imgMenuArrow)]
        ImageView ArrowImage { get; set; }

        [InjectView(Resource.Id.viewLine)]
        View LineView { get; set; }

        public string Title
        {
            get => TitleText.Text;
            set => TitleText.Text = value;
        }

        public IObservable<RVMenuChildAdapter.ItemClickEventArgs> WhenClick => _adapter.WhenClick;

        /// <summary>
        /// Setting false returns to DefaultColor even when the row is inactive. Set IsActive again
        /// afterwards to restore the inactive color.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;

                var color = value ? SelectColor : DefaultColor;

                SetColor(color);
            }
        }

        public bool IsActive
        {
            get => _isActive;
            set
            {
                _isActive = value;

                // While selected, neither the color nor the expansion changes. Otherwise the row
                // is also collapsed.
                if (IsSelected)
                    return;

                var color = value ? DefaultColor : InactiveColor;

                SetColor(color);

                Checked = false;
            }
        }

        public bool Checked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                HandleState(value);
            }
        }

        public void Toggle()
        {
            // _isActive starts false, so taps do nothing until IsActive is set true.
            if (!IsActive)
                return;

            Checked = !Checked;
        }

        public void SetSelected(string item)
        {
            // An item not in the list gives IndexOf's -1, which is passed on unchanged.
            _adapter.Selected = _adapter.Items.IndexOf(item);
        }

        public void SetSelected(int pos)
        {
            _adapter.Selected = pos;
        }

        public void SetItems(IList<string> items)
        {
            _adapter.ClearAndReplace(items);
        }

        private void SetColor(Color color)
        {
            TitleText.SetTextColor(color);
            ArrowImage.SetColorFilter(color);
        }

        private void HandleState(bool value)
        {
            // Expanded points the arrow at 0 degrees; collapsed points it at -90.
            var f = value ? 0f : -90f;

            ArrowImage.Animate().Rotation(f).SetDuration(300);
            // The divider shows only while collapsed, and the list only while expanded.
            LineView.Visibility = !value ? ViewStates.Visible : ViewStates.Gone;
            RecyclerView.Visibility = value ? ViewStates.Visible : ViewStates.Gone;
        }

        private void Initialize()
        {
            View rootView = Inflate(Context, Resource.Layout.MenuItemExpendableLayout, this);
            Cheeseknife.Inject(this, rootView);

            RecyclerView.SetLayoutManager(new LinearLayoutManager(Context));

            RecyclerView.SetAdapter(_adapter);

            _adapter.DefaultSelector = false;

            // Starts collapsed by calling HandleState directly, so _isChecked keeps its default
            // false without going through Checked.
            HandleState(false);
            SetColor(DefaultColor);

            LineView.SetBackgroundColor(Colors.InactiveColor.ToNative());

            // Se le asigna el evento click.
            ViewExtensions.WhenClick(this, Toggle);
        }
    }
}
