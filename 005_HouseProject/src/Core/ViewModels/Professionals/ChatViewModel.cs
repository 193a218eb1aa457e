/*
 * Builds the chat page address from the chat base URL, adding the signed-in user as sender and the
 * given professional as receiver.
 */
using Dradetix.Core.ViewModels;
using HouseProject.Core.Extensions;
using HouseProject.Core.ViewModels;

namespace HouseProject.Core.ViewModels.Professionals
{
    public class ChatViewModel : BaseViewModel
    {
        public ChatViewModel(string professionalId)
        {
            this.receiver_id = professionalId;
        }

        public string Url
        {
            get
            {
                return Constants.ChatUrl + "?" + "sender_id=" + sender_id + "&receiver_id=" + receiver_id;
            }
        }
        private string receiver_id;
        /// <summary>
        /// A field initializer, so the sender id is read once from the static current user when the
        /// instance is created.
        /// </summary>
        private string sender_id = UserViewModel.User.user_id.ToString();
    }
}
