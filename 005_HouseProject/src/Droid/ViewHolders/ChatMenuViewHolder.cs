/*
 * Shows one chat user as a list row. The constructor inflates the row layout, and each Bind call
 * fills the injected image and text views from the user's image and name.
 */
using Android.App;
using Android.Widget;
using Android.Content;
using Android.Views;
using Dradetix.Droid.Views;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Widgets;
using Dradetix.Droid.Extensions;
using HouseProject.Core.ViewModels.ChatUsers;

namespace HouseProject.Droid.ViewHolders
{
	public class ChatMenuViewHolder : AbsViewHolder<ChatUsersViewModel.ChatUserViewModel>
	{
		/// <summary>
		/// Passing false for attachToRoot inflates the row without adding it to parent, so the list
		/// can attach it itself.
		/// </summary>
		public ChatMenuViewHolder(LayoutInflater inflator, ViewGroup parent) :
				base(inflator.Inflate(Resource.Layout.chat_menu_view_holder, parent, false))
		{
		}

		[InjectView(Resource.Id.bt_menu_image_view)]
		CustomImageView UserImageView { get; set; }

		[InjectView(Resource.Id.bt_menu_text_view)]
		TextView UserTextView { get; set; }

		public override void Bind(ChatUsersViewModel.ChatUserViewModel model)
		{
			UserImageView.LoadImage(model.Image);
			UserTextView.Text = model.Name;
		}
	}
}
