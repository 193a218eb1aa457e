using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace HouseProject.Droid.Adapters
{
    /// <summary>
    /// Rows of the DropDownPopUp list: the texts as given, none of them selected.
    /// </summary>
    public class DropDownAdapter : AdapterOptionDropDown
    {
        public DropDownAdapter(Context context, IList<string> items) : base(items.ToList(), -1)
        {
        }
    }
}
