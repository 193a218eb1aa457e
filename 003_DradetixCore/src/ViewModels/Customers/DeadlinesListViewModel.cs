/*
 * Converts deadlines between server DTOs and DeadlineModel and backs two screens: a list of
 * deadlines and an editor for one deadline. DeadlinesListViewModel fetches every deadline for its
 * Id and wraps each DTO in a DeadlinesViewModel through the shared static mappers. Each
 * DeadlinesViewModel holds editable fields and derives its display strings and validity
 * reactively. Its SaveCommand sends an insert while Id is not positive and an update otherwise.
 * Dates are parsed from the server as yyyy-MM-dd but sent back day-first as dd/MM/yyyy. The caller
 * must set OnSave, because the command stays disabled while it is null.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Dradetix.Core.Dto;
using Dradetix.Core.Models;
using ReactiveUI;
using System.Threading.Tasks;
using Bss.Core.Extensions;
using Dradetix.Core.Extensions;
using Dradetix.Core.Screens;
using Rx.Core.Views;
using Splat;

namespace Dradetix.Core.ViewModels.Customers
{
    public abstract class BaseDeadlinesViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved from the Splat locator when each instance is constructed, so every view model
        /// uses whatever IClientService is registered at that moment.
        /// </summary>
        protected readonly Services.IClientService _service = Splat.Locator.Current.GetService<Services.IClientService>();

        protected static DeadlineModel DeadlineDtoToDeadlineModel(DeadlineDto deadlineDto)
        {
            return new DeadlineModel
            {
                Id = deadlineDto.customer_deadline_id,
                ClientId = deadlineDto.customer_user_id,
                Name = deadlineDto.customer_deadline_name,
                DeadlineDate = deadlineDto.customer_deadline_date.ToDate("yyyy-MM-dd"),
                Notice = deadlineDto.customer_deadline_notice.FromServerNoticeType(),
                Notice1 = deadlineDto.customer_deadline_first_notice,
                Notice2 = deadlineDto.customer_deadline_second_notice,
                Message = deadlineDto.customer_deadline_message,
            };
        }

        protected static DeadlineDto DeadlineModelToDeadlineDto(DeadlineModel deadlineModel)
        {
            return new DeadlineDto
            {
                customer_deadline_id = deadlineModel.Id,
                customer_user_id = deadlineModel.ClientId,
                customer_deadline_name = deadlineModel.Name,
                customer_deadline_date = deadlineModel.DeadlineDate != null ? deadlineModel.DeadlineDate.Value.ToString("dd/MM/yyyy") : "",
                customer_deadline_notice = deadlineModel.Notice.ToServer(),
                customer_deadline_first_notice = deadlineModel.Notice1,
                customer_deadline_second_notice = deadlineModel.Notice2,
                customer_deadline_message = deadlineModel.Message
            };
        }

        protected static InsertDeadlineDto DeadlineModelToInsertDeadlineDto(DeadlineModel deadlineModel)
        {
            return new InsertDeadlineDto
            {
                customer_user_id = deadlineModel.ClientId,
                customer_professional_id = UserId,
                customer_deadline_name = deadlineModel.Name,
                customer_deadline_date = deadlineModel.DeadlineDate != null ? deadlineModel.DeadlineDate.Value.ToString("dd/MM/yyyy") : "",
                customer_deadline_notice = deadlineModel.Notice.ToServer(),
                customer_deadline_first_notice = deadlineModel.Notice1,
                customer_deadline_second_notice = deadlineModel.Notice2,
                customer_deadline_message = deadlineModel.Message,
            };
        }

        protected static DeadlinesViewModel DeadlineDtoToDeadlinesViewModel(DeadlineDto deadlineDto)
        {
            var deadlineModel = DeadlineDtoToDeadlineModel(deadlineDto);
            return new DeadlinesViewModel(deadlineModel);
        }
    }

    public class DeadlinesListViewModel : BaseDeadlinesViewModel
    {
        public int Id { get; }
        public ReactiveList<DeadlinesViewModel> Items { get; } = new ReactiveList<DeadlinesViewModel>();

        public DeadlinesListViewModel(int id)
        {
            Id = id;
        }

        public override Task InitialiazeAsync()
        {
            // As in the address list, fetching happens only while the list is empty, and a later
            // refresh goes through UpdateAsync.
            if (this.Items.Count > 0)
                return base.InitialiazeAsync();
            return this.UpdateAsync();
        }

        public async Task UpdateAsync()
        {
            try
            {
                Loading.Show();
                var tsk = await this._service.GetAllDeadlinesAsync(Id).ToTask();
                if (!tsk.IsValid())
                    throw tsk.CreateException();

                // Select is deferred, so each DeadlinesViewModel is built while AddRange
                // enumerates, which is after Clear has already run.
                var items = tsk.data.Select(DeadlineDtoToDeadlinesViewModel);
                this.Items.Clear();
                this.Items.AddRange(items);
            }
            catch (Exception ex)
            {
                this.OnError(ex);
            }
            finally
            {
                Loading.Hide();
            }
        }
    }
    public class DeadlinesViewModel : BaseDeadlinesViewModel
    {
        private Action _OnSave;
        private string _Name;
        private DateTime? _DeadlineDate;
        private ObservableAsPropertyHelper<string> _deadlineDateString;
        private NoticeType _Notice;
        private ObservableAsPropertyHelper<string> _NoticeBooleanString;
        private ObservableAsPropertyHelper<bool> _ContentVisibible;
        private ObservableAsPropertyHelper<bool> _NoticeValid;
        /// <summary>
        /// The notice counts start at 1, and LoadFromModel falls back to 1 again when the model's
        /// values are null.
        /// </summary>
        private int? _Notice1 = 1;
        private int? _Notice2 = 1;
        private string _Message = "";

        public DeadlinesViewModel(DeadlineModel deadline)
        {
            // A model whose ClientId is not positive is rejected. Init runs before LoadFromModel
            // so the derived properties are subscribed before the fields receive their loaded
            // values.
            if (deadline.ClientId <= 0)
                throw new Exception("DeadlineModel need to have clientID set");
            this.Init();
            LoadFromModel(deadline);
        }

        public Action OnSave
        {
            get { return _OnSave; }
            set { this.RaiseAndSetIfChanged(ref _OnSave, value); }
        }

        public int Id { get; private set; }
        public int ClientId { get; private set; }
        /// <summary>
        /// Derived from Id on every read. Once InsertAsync stores the id returned by the server,
        /// later saves switch from Insert to Update.
        /// </summary>
        public UpdateType UpdateType
        {
            get
            {
                if (Id <= 0)
                    return UpdateType.Insert;
                return UpdateType.Update;
            }
        }
        public string Name
        {
            get { return _Name; }
            set { this.RaiseAndSetIfChanged(ref _Name, value); }
        }
        public DateTime? DeadlineDate
        {
            get { return _DeadlineDate; }
            set { this.RaiseAndSetIfChanged(ref _DeadlineDate, value); }
        }
        public string DeadlineDateString => this._deadlineDateString.Value;

        public NoticeType Notice
        {
            get { return _Notice; }
            set { this.RaiseAndSetIfChanged(ref _Notice, value); }
        }

        public string NoticeBooleanString => _NoticeBooleanString.Value;
        public bool ContentVisibible => _ContentVisibible.Value;

        public int? Notice1
        {
            get { return _Notice1; }
            set { this.RaiseAndSetIfChanged(ref _Notice1, value); }
        }
        public int? Notice2
        {
            get { return _Notice2; }
            set { this.RaiseAndSetIfChanged(ref _Notice2, value); }
        }
        public string Message
        {
            get { return _Message; }
            set { this.RaiseAndSetIfChanged(ref _Message, value); }
        }
        public bool NoticeValid => _NoticeValid.Value;
        /// <summary>
        /// One day after the current time, passed through TrimDate. It is recomputed on every read,
        /// not cached.
        /// </summary>
        public DateTime MinDate => DateTime.Now.AddDays(1).TrimDate();

        public void LoadFromModel(DeadlineModel deadline)
        {
            Id = deadline.Id;
            ClientId = deadline.ClientId;
            Name = deadline.Name;
            DeadlineDate = deadline.DeadlineDate;
            Notice = deadline.Notice;
            Notice1 = deadline.Notice1 ?? 1;
            Notice2 = deadline.Notice2 ?? 1;
            Message = deadline.Message;
        }
        /// <summary>
        /// Builds a fresh snapshot of the current field values, which the DTO mappers in
        /// SaveAsync's two paths consume.
        /// </summary>
        public DeadlineModel GetModel()
        {
            return new DeadlineModel
            {
                Id = Id,
                Name = Name,
                DeadlineDate = DeadlineDate,
                ClientId = ClientId,
                Notice = Notice,
                Notice1 = Notice1,
                Notice2 = Notice2,
                Message = Message
            };
        }

        private async Task InsertAsync()
        {
            var dto = DeadlineModelToInsertDeadlineDto(GetModel());
            var tsk = await this._service.InsertNewDeadlineAsync(dto).ToTask();
            if (!tsk.IsValid())
            {
                throw tsk.CreateException();
            }
            // Storing the returned id is what turns the next save into an update instead of a
            // second insert.
            Id = tsk.data.customer_deadline_id;
            // OnSave is invoked without a null check. NoticeValid, and therefore the command's
            // predicate, is false while OnSave is null, so the command cannot reach this point
            // without it.
            OnSave();
            ToastService.ShowMessage(TClient.DeadlineCreated, ToastLength.Fast);
        }

        private async Task UpdateAsync()
        {
            var dto = DeadlineModelToDeadlineDto(GetModel());
            var tsk = await this._service.UpdateDeadlineAsync(dto).ToTask();
            if (!tsk.IsValid())
            {
                throw tsk.CreateException();
            }
            OnSave();
            ToastService.ShowMessage(TClient.DeadlineUpdated, ToastLength.Fast);
        }

        private Task SaveAsync()
        {
            // Any value other than Insert falls through to the update path.
            switch (UpdateType)
            {
                case UpdateType.Insert:
                    return InsertAsync();
                default:
                    return UpdateAsync();
            }
        }

        private void Init()
        {
            // Keeps DeadlineDateString in step with DeadlineDate, producing an empty string when
            // no date is set. Its initial value is also empty.
            this._deadlineDateString = this.WhenAnyValue(vm => vm.DeadlineDate, date =>
            {
                if(date != null)
                    return date.Value.ToString("dd/MM/yyyy");
                return "";
            }).ToProperty(this, vm => vm.DeadlineDateString, "");

            // NoticeType.No shows the localized "No" text, and every other notice type shows
            // "Yes". ContentVisibible below hides the notice fields for the same case.
            this._NoticeBooleanString = this.WhenAnyValue(vm => vm.Notice, notice => notice == NoticeType.No ? TDradetixGeneral.No : TDradetixGeneral.Yes)
                .ToProperty(this, vm => vm.NoticeBooleanString, "");
            this._ContentVisibible = this.WhenAnyValue(vm => vm.Notice, notice => notice != NoticeType.No).ToProperty(this, vm => vm.ContentVisibible);

            // Valid only when OnSave is set and either notices are turned off or both counts are
            // present with the first not smaller than the second. For example, Notice1 = 7 and
            // Notice2 = 3 passes, 3 and 7 fails, and 5 and 5 passes.
            this._NoticeValid = this.WhenAnyValue(vm => vm.Notice1, vm => vm.Notice2, vm => vm.Notice, vm => vm.OnSave, (notice1, notice2, type, onSave) => 
                onSave != null && (type == NoticeType.No || (notice1 != null && notice2 != null && notice1.Value >= notice2.Value)))
                .ToProperty(this, vm => vm.NoticeValid);


            // Save is enabled only with a non-empty name, a chosen date and a valid notice setup.
            // Because NoticeValid includes the OnSave check, that check carries into this
            // predicate.
            var predicate = this.WhenAnyValue(vm => vm.Name, vm => vm.DeadlineDate, vm => vm.NoticeValid, (name, date, noticeValid) =>
            {
                if (string.IsNullOrEmpty(name) || date == null || !noticeValid)
                    return false;
                return true;
            });

            this.SaveCommand = ReactiveCommand.CreateFromTask(SaveAsync, predicate);
            this.WireCommand(SaveCommand, true, true);
        }

        /// <summary>
        /// Assigned once in Init, and the private setter keeps it from being replaced from outside.
        /// </summary>
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> SaveCommand { get; private set; }
    }
}
