// Stand-in of android.widget.AutoCompleteTextView: typing filters the adapter and shows its items as a drop-down.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public class AutoCompleteTextView : EditText
    {
        IListAdapter _adapter;
        bool _completing;

        public AutoCompleteTextView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public AutoCompleteTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public IListAdapter Adapter
        {
            get => _adapter;
            set => _adapter = value;
        }

        public int Threshold { get; set; } = 2;

        public bool IsPopupShowing { get; private set; }

        public Filter Filter => (_adapter as IFilterable)?.Filter;

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public virtual bool EnoughToFilter() => Text.Length >= Threshold;

        public void DismissDropDown() => IsPopupShowing = false;

        protected virtual void PerformFiltering(Java.Lang.ICharSequence text, int keyCode) => Filter?.InvokeFilter(text, OnFilterComplete);

        /// <summary>
        /// The filter's results are published: the drop-down shows when there are any.
        /// </summary>
        public virtual void OnFilterComplete(int count) => IsPopupShowing = count > 0 && EnoughToFilter();

        protected override void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
            if (_completing)
            {
                return;
            }
            if (EnoughToFilter() && Filter != null)
            {
                PerformFiltering(text, 0);
            }
            else
            {
                DismissDropDown();
            }
        }

        /// <summary>
        /// The device's "item" command: picks drop-down item N, puts its text in the field and raises ItemClick.
        /// </summary>
        internal void UserPickItem(int position)
        {
            var item = _adapter.GetItem(position);
            _completing = true;
            Text = (Filter?.ConvertResultToStringFormatted(item) ?? (Java.Lang.ICharSequence)new Java.Lang.String(item?.ToString())).ToString();
            _completing = false;
            DismissDropDown();
            // Parent and View are null here, whereas Android passes the drop-down's list and the
            // row that was clicked.
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, null, position, _adapter.GetItemId(position)));
        }

        internal override IEnumerable<string> ExtraLines
        {
            get
            {
                var count = IsPopupShowing && _adapter != null ? _adapter.Count : 0;
                for (var i = 0; i < count; i++)
                {
                    yield return "- " + Device.Screen.Quote(_adapter.GetItem(i)?.ToString() ?? "");
                }
            }
        }
    }
}
