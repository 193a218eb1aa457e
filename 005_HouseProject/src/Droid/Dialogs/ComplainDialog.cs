/*
 * Opens the complaint form for one quote and returns its outcome as a task. ShowAsync creates a
 * TaskCompletionSource and hands it to the fragment. The fragment's view model calls OnSave after
 * a successful send, and dismissing the dialog completes the task otherwise. Inside the fragment,
 * the dropdowns, text box and photo gallery push their values into ComplainViewModel. A change of
 * type reloads the reason list, and the gallery adapter is rebuilt from the view model's photos
 * whenever they change.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bss.Droid.Cheeseknife;
using Bss.Droid.Extensions;
using Bss.Droid.Widgets;
using Dradetix.Core.Dialogs;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Common.Adpaters;
using Dradetix.Droid.Common.Dialogs;
using Dradetix.Droid.Common.Fragments;
using Dradetix.Droid.Common.Views;
using Dradetix.Droid.Views;
using HouseProject.Core.Dialogs;
using HouseProject.Core.Screens;
using HouseProject.Core.ViewModels.MyRequest;
using HouseProject.Droid.Views;
using ReactiveUI;
using Rx.Extensions;

namespace HouseProject.Droid.Dialogs
{
    /// <summary>
    /// Shows the complaint form for one quote. The task ends with a non-cancelled result after a
    /// successful send, and cancelled when the form is closed without sending.
    /// </summary>
    public class ComplainDialog : BaseDialog, IComplainDialog
    {
        public Task<DialogResult> ShowAsync(int userId, int quoteId)
        {
            // The task completes only when the fragment finishes, so a caller awaiting it waits
            // until the form is sent or closed.
            var tcs = new TaskCompletionSource<DialogResult>();
            new ComplainDialogFragment(userId, quoteId, tcs).Show(Activity.SupportFragmentManager, nameof(ComplainDialog));
            return tcs.Task;
        }
    }

    /// <summary>
    /// Type and reason pickers, description and photo gallery bound to a ComplainViewModel; the
    /// last gallery tile adds a photo through the gallery's own command.
    /// </summary>
    public class ComplainDialogFragment : BaseFragmentDialog<ComplainViewModel>
    {
        private readonly TaskCompletionSource<DialogResult> _tcs;
        private RVBaseAdapter<FotoViewModel, AbsViewHolder<FotoViewModel>> _galleryAdapter;

        public ComplainDialogFragment(int userId, int quoteId, TaskCompletionSource<DialogResult> tcs)
        {
            _tcs = tcs;
            // OnSave is handed to the view model as its completion callback, which is what lets
            // the send path complete the task.
            ViewModel = new ComplainViewModel(userId, quoteId, OnSave);
        }

        public override int ContentId => Resource.Layout.dialog_complain;

        [InjectView(Resource.Id.tv_title)] TextView TitleText { get; set; }
        [InjectView(Resource.Id.dv_complain_type)] CustomDropdownView TypeDropdown { get; set; }
        [InjectView(Resource.Id.dv_reason)] CustomDropdownView ReasonDropdown { get; set; }
        [InjectView(Resource.Id.edit_description)] CustomEditText DescriptionEdit { get; set; }
        [InjectView(Resource.Id.rv_foto_gallery)] RecyclerView GalleryView { get; set; }
        [InjectView(Resource.Id.btn_cancel)] Button CancelBtn { get; set; }
        [InjectView(Resource.Id.btn_send)] Button SendBtn { get; set; }

        public override void SetupUserInterface()
        {
            base.SetupUserInterface();

            TitleText.Text = TComplain.Title;
            TypeDropdown.Label = TComplain.Type;
            // The adapter shares the view model's Types list, so a dropdown position is also a
            // valid index into ViewModel.Types in the subscription below.
            TypeDropdown.Adapter = new SpinnerDropdownAdapter { Items = ViewModel.Types };
            ReasonDropdown.Label = TComplain.Reason;
            ReasonDropdown.Adapter = new SpinnerDropdownAdapter { Items = ViewModel.Reasons };
            DescriptionEdit.Hint = TComplain.Desc;
            DescriptionEdit.SetLines(4);
            CancelBtn.Text = TGeneral.Cancel;
            SendBtn.Text = TGeneral.Send;

            // The factory builds the gallery adapter from a holder constructor, so each tile is a
            // FotoViewHolder.
            _galleryAdapter = RVAdapterFactory.CreateAdapter<FotoViewModel>((inflater, parent) => new FotoViewHolder(inflater, parent));
            GalleryView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Horizontal, false));
            GalleryView.SetAdapter(_galleryAdapter);
        }

        public override void SetupReactiveSubscriptions(CompositeDisposable disp)
        {
            base.SetupReactiveSubscriptions(disp);

            // The picked position is mapped back through ViewModel.Types, which is the same list
            // the adapter shows.
            TypeDropdown.ItemSelected
                .Subscribe(position => ViewModel.CurrentType = ViewModel.Types[position])
                .DisposeWith(SubscriptionDisposables);

            // A new type brings a new reason list whose first entry the view model selects.
            ViewModel.WhenAnyValue(vm => vm.Reasons)
                .Subscribe(reasons =>
                {
                    ((SpinnerDropdownAdapter)ReasonDropdown.Adapter).Items = reasons;
                    // Position 0 puts the view on the first reason of the new list, so the view
                    // agrees with the view model and never keeps an index from the previous,
                    // possibly longer, list.
                    ReasonDropdown.SelectedItemPosition = 0;
                })
                .DisposeWith(SubscriptionDisposables);

            // This lookup uses the current Reasons, which the subscription above has already put
            // into the adapter.
            ReasonDropdown.ItemSelected
                .Subscribe(position => ViewModel.CurrentReason = ViewModel.Reasons[position])
                .DisposeWith(SubscriptionDisposables);

            // Every keystroke updates Description, so the view model always holds the current text
            // when Send is pressed.
            DescriptionEdit.EditText.WhenTextChanged()
                .Subscribe(e => ViewModel.Description = e.Text.ToString())
                .DisposeWith(SubscriptionDisposables);

            var fotos = ViewModel.GalleryViewModel.Items;
            // StartWith fills the gallery once before any change occurs. Each later change
            // rebuilds the whole list with the add tile appended last; for example, two photos
            // give three tiles, the third being the add tile.
            Observable.FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(h => fotos.CollectionChanged += h, h => fotos.CollectionChanged -= h)
                .Select(_ => Unit.Default)
                .StartWith(Unit.Default)
                .Subscribe(_ => _galleryAdapter.ClearAndReplace(fotos.Concat(new[] { ViewModel.GalleryViewModel.AddFotoItem })))
                .DisposeWith(SubscriptionDisposables);

            // Each tile runs its own ClickCommand, so the add tile and photo tiles act differently
            // without the fragment telling them apart.
            _galleryAdapter.WhenItemClick()
                .Subscribe(e => Observable.Return(e.Item).InvokeCommand(e.Item.ClickCommand))
                .DisposeWith(SubscriptionDisposables);

            // InvokeCommand runs SendCommand only when the command can execute, so a click while
            // it cannot execute is ignored.
            SendBtn.WhenClick(() => Observable.Return(Unit.Default).InvokeCommand(ViewModel.SendCommand))
                .DisposeWith(SubscriptionDisposables);

            // Cancel just dismisses, which completes the task through OnDismiss with the
            // closed-without-sending result.
            CancelBtn.WhenClick(Dismiss)
                .DisposeWith(SubscriptionDisposables);
        }

        public override void OnDismiss(IDialogInterface dialog)
        {
            base.OnDismiss(dialog);
            // TrySetResult is used because OnSave may already have completed the task; in that
            // case this call changes nothing and the sent result stands.
            _tcs.TrySetResult(new DialogResult(true));
        }

        private void OnSave()
        {
            // The sent result is set before Dismiss, because Dismiss leads to OnDismiss, and
            // whichever result is set first wins.
            _tcs.TrySetResult(new DialogResult(false));
            Dismiss();
        }

        /// <summary>
        /// A photo with its delete button, or, for the gallery's empty-path item, the add tile.
        /// </summary>
        public class FotoViewHolder : AbsViewHolder<FotoViewModel>
        {
            /// <summary>
            /// Holds the model bound most recently, so the delete handler that is attached once
            /// always acts on the photo this recycled holder currently shows.
            /// </summary>
            private FotoViewModel _foto;

            public FotoViewHolder(LayoutInflater inflater, ViewGroup parent) :
                base(inflater.Inflate(Resource.Layout.rv_img, parent, false))
            {
            }

            [InjectView(Resource.Id.img)]
            CustomImageView Image { get; set; }

            [InjectView(Resource.Id.btn_delete)]
            ImageButton DeleteButton { get; set; }

            public override void OnCreate()
            {
                base.OnCreate();
                // The click handler is added once per holder, not in Bind, so reuse never stacks
                // extra handlers on the button.
                DeleteButton.Click += (sender, e) => Observable.Return(_foto).InvokeCommand(_foto.DeleteCommand);
            }

            public override void Bind(FotoViewModel model)
            {
                _foto = model;
                // The add tile gets no delete button and shows the add icon; a real photo is
                // loaded from its file path.
                var isAddTile = string.IsNullOrEmpty(model.Path);
                DeleteButton.Visibility = (!isAddTile).ToViewState(true);
                if (isAddTile)
                    Image.SetImageResource(Resource.Drawable.ico_add);
                else
                    Image.ViewModel = new ImageViewModel { Url = model.Path, Storage = StorageType.File };
            }
        }
    }
}
