// Stand-in of the framework's LinearLayout that tells bindings when one of its properties changes.
using System.ComponentModel;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Rx.Droid.RxViews
{
    /// <summary>
    /// A LinearLayout that raises PropertyChanged only through RaisePropertyChanged, for subclasses
    /// to call.
    /// </summary>
    public class RxLinearLayout : LinearLayout, INotifyPropertyChanged
    {
        public RxLinearLayout(Context context) : base(context)
        {
        }

        public RxLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RxLinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
