/*
 * Keeps the current user's notification list in sync with the server. LoadItems fetches
 * notifications for a user id, and each result is merged into Items: existing rows are updated by
 * id, new ones are added, and rows the server no longer returns are dropped. Clicking a row
 * toggles its expanded state and announces the row's index through ReadloadRow so a view can
 * refresh that row. The first expansion of an unread row marks it read locally, then asks the
 * server to record the read. A set of in-flight ids keeps a repeat click from sending a duplicate
 * read request for the same notification.
 */
using Bss.Core.Extensions;
using System.Threading.Tasks;
using System.Linq;
using ReactiveUI;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Services.Contracts;
using System.Collections.Generic;
using System.Reactive.Subjects;

using System;

using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Dradetix.Core.Dto;
using HouseProject.Core.Dto.User;
using Dradetix.Core.Extensions;
using System.Net.Http;
using Splat;
using Rx.Core.Views;

namespace HouseProject.Core.ViewModels.Notifications
{
    public class NotificationsListViewModel : BaseViewModel
    {
        private readonly IUserService _userService;
        /// <summary>
        /// Emits the index of a row whose expanded state changed. IndexOf yields -1 for an item
        /// that is not in Items.
        /// </summary>
        private readonly Subject<int> _reloadRow = new Subject<int>();
        /// <summary>
        /// Ids whose read request is still awaiting the server's answer.
        /// </summary>
        private readonly HashSet<int> _settingFlagsNotification = new HashSet<int>();

        public ReactiveList<NotificationItemViewModel> Items { get; protected set; } = new ReactiveList<NotificationItemViewModel>();

        public NotificationsListViewModel(IUserService userService = null)
        {
            // Uses the injected service when given, otherwise resolves one from the Splat locator.
            _userService = userService ?? Locator.Current.GetService<IUserService>();

            ItemClick = ReactiveCommand.CreateFromTask<NotificationItemViewModel>(HandleNotificationClickAsync);

            LoadItems = ReactiveCommand.CreateFromObservable((int userId) =>
            {
                return _userService.GetUserNotificationsAsync(new NotificationRequestDto(userId));
            });

            // Every result LoadItems produces is merged into Items by UpdateItems.
            LoadItems.Subscribe(UpdateItems);

            WireCommand(LoadItems, true, true);
        }


        public ReactiveCommand<int, ResponseDto<NotificationResponseDto[]>> LoadItems { get; protected set; }
        public ReactiveCommand<NotificationItemViewModel, System.Reactive.Unit> ItemClick { get; protected set; }

        public IObservable<int> ReadloadRow => _reloadRow.AsObservable();



        public override async Task InitialiazeAsync()
        {
            try
            {
                // Any exception from the load is caught and ignored, so initialisation returns
                // normally even when the fetch fails.
                await LoadItems.Execute(UserId);                        
            }
            catch (Exception ex)
            {
            }
        }

        private async Task<bool> ReadNotificationAsync(int id)
        {
            try
            {
                // Success means only an HTTP success status. Any exception, including a network
                // failure, makes the method return false.
                var isRead = await _userService.ReadNotificationsAsync(new NotificationReadRequestDto(UserId, id))
                    .Select(resp => resp.IsSuccessStatusCode).ToTask();


                return isRead;
            }
           catch (Exception)
            {
                return false;
            }
        }

        private async Task HandleNotificationClickAsync(NotificationItemViewModel item)
        {
            // The toggle and the row-reload signal happen before any server call, so expanding and
            // collapsing respond immediately.
            item.Extended = !item.Extended;

            _reloadRow.OnNext(Items.IndexOf(item));


            // Collapsing a row, or expanding one already read, never contacts the server.
            if (item.Extended)
            {
                if (!item.Read)
                {
                    // Read is set before the request and stays true even if the server call fails.
                    // The failure shows only through IsSyncWithServer and the toast.
                    item.Read = true;

                    if(!_settingFlagsNotification.Contains(item.Id))
                    {
                        _settingFlagsNotification.Add(item.Id);
                        item.IsSyncWithServer = await ReadNotificationAsync(item.Id);

                        if (!item.IsSyncWithServer)
                        {
                            ToastService.ShowMessage($"Failed to read notification:{item.Title } { item.CreatedAtString}");
                        }
                        // The id is released after the await completes, so a later click can send
                        // a new request for it.
                        _settingFlagsNotification.Remove(item.Id);
                    }
                   
                }
            }
        }

        /// <summary>
        /// Finds the row by server id, creating and appending it when absent, then overwrites its
        /// fields. A view count of 0 means unread; any other count, such as 3, means read.
        /// </summary>
        private void UpdateItem(NotificationResponseDto notificationResponse)
        {
            var item = Items.FirstOrDefault(i => i.Id == notificationResponse.web_push_notification_id);

            if (item == null)
            {
                item = new NotificationItemViewModel { Id = notificationResponse.web_push_notification_id };
                Items.Add(item);
            }

            item.Title = notificationResponse.web_push_notification_title;
            item.Description = notificationResponse.web_push_notification_content;
            item.CreatedAt = notificationResponse.created_at.ToDate("yyyy-MM-dd HH:mm:ss");
            item.Read = notificationResponse.web_push_notification_receiver_nr_views != 0;
        }

        private void UpdateItems(ResponseDto<NotificationResponseDto[]> response)
        {
            // An invalid response is an error only when nothing has loaded yet. Otherwise the
            // current rows are kept unchanged.
            if (!response.IsValid())
            {
                if (Items.Count == 0)
                {
                    throw response.CreateException();
                }

                return;
            }



            // An empty server list removes every row at once.
            if (Items.Count > 0 && response.data.Length == 0)
            {
                Items.Clear();

                return;
            }

            foreach (var dtoItem in response.data)
            {
                UpdateItem(dtoItem);
            }

            // After the merge every returned id is present in Items, so a count mismatch means
            // Items holds rows the server dropped. For example, Items {1,2,3} merged with response
            // {1,3} gives counts 3 and 2, and row 2 is removed.
            if (Items.Count != response.data.Length)
            {
                // Removals are collected first because removing from Items while enumerating it
                // would break the enumeration.
                var removedItems = new List<NotificationItemViewModel> { };

                foreach (var item in Items)
                {
                    var deletedItem = response.data.FirstOrDefault(i => i.web_push_notification_id == item.Id);
                    if (deletedItem == null)
                    {
                        removedItems.Add(item);
                    }
                }

                foreach (var item in removedItems)
                {
                    Items.Remove(item);
                }
            }
        }
    }

}
