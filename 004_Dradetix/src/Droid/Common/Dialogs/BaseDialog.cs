using Dradetix.Droid.Common.Activties;
using Plugin.CurrentActivity;

namespace Dradetix.Droid.Common.Dialogs
{
	public abstract class BaseDialog
	{
		/// <summary>
		/// This is null when the current activity is not a DradetixBaseActivity.
		/// </summary>
		public DradetixBaseActivity Activity => CrossCurrentActivity.Current.Activity as DradetixBaseActivity;
	}
}
