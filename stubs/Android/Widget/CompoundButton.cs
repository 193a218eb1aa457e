// Stand-ins of android.widget's checkable buttons: CompoundButton, CheckBox, RadioButton, Switch and RadioGroup.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface ICheckable
    {
        bool Checked { get; set; }
    }

    public class CompoundButton : Button, ICheckable
    {
        bool _checked;

        public CompoundButton(Context context) : base(context)
        {
        }

        public CompoundButton(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            if (attrs is XmlAttributeSet a)
            {
                _checked = a["checked"] == "true";
            }
        }

        public virtual bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                {
                    return;
                }
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                (Parent as RadioGroup)?.OnChildChecked(this);
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual void Toggle() => Checked = !Checked;

        /// <summary>
        /// The body is empty, so the resource id is ignored and the button's drawable stays as it
        /// was, whereas Android replaces the check mark or radio circle with the drawable of that
        /// resource.
        /// </summary>
        public void SetButtonDrawable(int resId)
        {
        }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        internal override void Describe(List<string> parts)
        {
            base.Describe(parts);
            if (Checked)
            {
                parts.Add("[checked]");
            }
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) => IsChecked = isChecked;

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public override void Toggle()
        {
            if (!Checked)
            {
                Checked = true;
            }
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public RadioGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            if (attrs is XmlAttributeSet a && a["orientation"] == null)
            {
                Orientation = Orientation.Vertical;
            }
        }

        public int CheckedRadioButtonId { get; private set; } = NoId;

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        internal override void OnChildAdded(View child)
        {
            if (child is RadioButton button && button.Checked)
            {
                OnChildChecked(button);
            }
        }

        bool _protect;

        internal void OnChildChecked(CompoundButton button)
        {
            if (_protect)
            {
                return;
            }
            if (!button.Checked)
            {
                if (button.Id == CheckedRadioButtonId)
                {
                    SetCheckedId(NoId);
                }
                return;
            }
            _protect = true;
            foreach (var other in ScreenChildren)
            {
                if (other != button && other is RadioButton radio && radio.Checked)
                {
                    radio.Checked = false;
                }
            }
            _protect = false;
            SetCheckedId(button.Id);
        }

        void SetCheckedId(int id)
        {
            if (CheckedRadioButtonId == id)
            {
                return;
            }
            CheckedRadioButtonId = id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(int checkedId) => CheckedId = checkedId;

            public int CheckedId { get; }
        }
    }
}
