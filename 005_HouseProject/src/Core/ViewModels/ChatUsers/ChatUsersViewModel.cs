/*
 * Loads the chat contact list for the signed-in user and turns each returned record into a small
 * view model with a name, an id and an online image. Update starts the request, and InitModel
 * handles the reply: on success it replaces the public Model list, and on error it reports through
 * OnError.
 */
using System;
using System.Collections.Generic;
using Dradetix.Core.Dto;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Dto;
using HouseProject.Core.Services.Contracts;
using Splat;

namespace HouseProject.Core.ViewModels.ChatUsers
{
    public class ChatUsersViewModel : BaseViewModel
    {
        private readonly IChatUsersService _service;

        public ChatUsersViewModel(IChatUsersService service = null)
        {
            _service = service ?? Splat.Locator.Current.GetService<IChatUsersService>();
        }

        public IList<ChatUserViewModel> Model;

        public ResponseDto<IList<ChatUserDto>> model { get; protected set; }

        public override void Update()
        {
            base.Update();

            OnUpdate();
            // With no signed-in user, -1 is sent as the user id.
            var userId = UserViewModel.User == null ? -1 : UserViewModel.User.user_id;
            _service.GetChatUsersList(userId)
                .Subscribe(resp =>
                {
                    InitModel(resp);
                    OnUpdate(UpdateState.Update);
                }, OnError);
        }

        private void InitModel(ResponseDto<IList<ChatUserDto>> resp)
        {
            if (model != null && resp.data.Count == 0)
                return;

            // Once model is set, an error reply only signals the update. OnError is raised only
            // while model is still null.
            if (!string.IsNullOrEmpty(resp.error))
            {
                OnUpdate(UpdateState.Update);
                if (model != null)
                    return;
                OnError(new System.Exception(resp.error));
                return;
            }

            // Each successful reply builds a fresh list that replaces Model, so earlier entries
            // are neither kept nor merged.
            Model = new List<ChatUserViewModel>();
            foreach (var item in resp.data)
            {
                Model.Add(new ChatUserViewModel()
                {
                    Name = item.user_name,
                    Id = item.user_id,
                    Image = new ImageViewModel()
                    {
                        Storage = StorageType.OnLine,
                        Url = item.user_image
                    }
                });
            }
            OnUpdate(UpdateState.Update);
            Loading.Hide();
        }


        public class ChatUserViewModel
        {
            public string Name { get; set; }
            public string Id { get; set; }
            public ImageViewModel Image { get; set; }
        }
    }

}
