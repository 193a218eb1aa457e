/*
 * EditableGalleryViewModel manages a list of FotoViewModel items: picking a photo adds one,
 * deleting removes one, and tapping opens a full gallery only while the list is not editable.
 * Items share the gallery's delete and click commands, which receive the tapped item as their
 * parameter. Picked and removed items are announced on OnImageAdded and OnImageDeleted, while Add
 * and AddRange insert without announcing. FotoViewModel compares by Path, which decides what a
 * delete removes and where the gallery opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Dradetix.Core.Services;
using Dradetix.Core.Utils;
using Dradetix.Core.Views;
using Plugin.Messaging;
using ReactiveUI;
using Rx.Core.Views;
using Splat;

namespace Dradetix.Core.ViewModels
{
    public class EditableGalleryViewModel : BaseViewModel
    {
        private readonly System.Reactive.Subjects.Subject<FotoViewModel> _onImageAdded =
            new System.Reactive.Subjects.Subject<FotoViewModel>();

        private readonly System.Reactive.Subjects.Subject<FotoViewModel> _onImageDeleted =
            new System.Reactive.Subjects.Subject<FotoViewModel>();

        private bool _Editable;

        public EditableGalleryViewModel(ReactiveList<FotoViewModel> items, bool editable = true)
        {
            Editable = editable;

            // The lambda reads DeleteCommand and GalleryCommand when it runs, so it sees them
            // although they are assigned below.
            AddFotoCommand = ReactiveCommand.CreateFromTask<Unit, FotoViewModel>(_ => GetPhotoAsync(DeleteCommand, GalleryCommand));

            AddFotoCommand
                .Where(f => f != null)
                .Subscribe(foto =>
                {
                    Items.Add(foto);
                    _onImageAdded.OnNext(foto);
                });

            WireCommand(AddFotoCommand);

            DeleteCommand = ReactiveCommand.Create<FotoViewModel, Unit>(foto =>
            {

                // Remove goes through Equals, so the first item with the same Path is removed; the
                // event fires only when something was removed.
                if (foto != null && Items.Remove(foto))
                    _onImageDeleted.OnNext(foto);

                return Unit.Default;
            });

            WireCommand(DeleteCommand);

            GalleryCommand = ReactiveCommand.Create<FotoViewModel, Unit>(foto =>
            {
                // Taps open the gallery only when not editable; otherwise they do nothing.
                if (!Editable)
                    OpenGallery(Items, foto);

                return Unit.Default;
            });

            WireCommand(GalleryCommand);

            // Placeholder item with an empty path whose click runs AddFotoCommand through
            // InvokeCommand, which executes only if the command can execute.
            AddFotoItem = new FotoViewModel("");
            AddFotoItem.ClickCommand = ReactiveCommand.Create<FotoViewModel, Unit>(_ =>
            {
                Observable.Return(Unit.Default)
                    .InvokeCommand(AddFotoCommand);

                return Unit.Default;
            });

            // A null list is replaced by an empty one; supplied items are wired to this gallery's
            // commands.
            Items = items ?? new ReactiveList<FotoViewModel>();

            foreach (var item in Items)
            {
                item.ClickCommand = GalleryCommand;
                item.DeleteCommand = DeleteCommand;
                item.IsReadOnly = !editable;
            }

            // WhenAnyValue emits the current value on subscribe too, so read-only state is applied
            // now and on every later Editable change.
            this.WhenAnyValue(vm => vm.Editable)
                .Subscribe(e =>
                {
                    foreach (var item in Items)
                    {
                        item.IsReadOnly = !e;
                    }
                });
        }

        public ReactiveList<FotoViewModel> Items { get; }

        public bool Editable
        {
            get => _Editable;
            set => this.RaiseAndSetIfChanged(ref _Editable, value);
        }

        private ReactiveCommand<FotoViewModel, Unit> DeleteCommand { get; }
        private ReactiveCommand<FotoViewModel, Unit> GalleryCommand { get; }
        private ReactiveCommand<Unit, FotoViewModel> AddFotoCommand { get; }
        public FotoViewModel AddFotoItem { get; }

        public IObservable<FotoViewModel> OnImageAdded => _onImageAdded.AsObservable();

        public IObservable<FotoViewModel> OnImageDeleted => _onImageDeleted.AsObservable();

        public void Add(string url)
        {
            var foto = new FotoViewModel(url, DeleteCommand)
            {
                ClickCommand = GalleryCommand,
                IsReadOnly = !Editable
            };

            Items.Add(foto);
        }

        public void AddRange(IEnumerable<string> items)
        {
            // Change notifications are suppressed while the batch is added.
            using (Items.SuppressChangeNotifications())
            {
                foreach (var item in items)
                {
                    Add(item);
                }
            }
        }

        private static void OpenGallery(
            IList<FotoViewModel> fotos, FotoViewModel currentFoto)
        {
            var photoService = Locator.Current.GetService<IPhotoGallery>();

            // IndexOf uses Equals, so with duplicate paths the first match sets the start index.
            var paths = fotos.Select(e => e.Path).ToList();

            if (photoService == null) return;

            photoService.ShowImages(paths, fotos.IndexOf(currentFoto));
        }

        private static async Task<FotoViewModel> GetPhotoAsync(
            ReactiveCommand<FotoViewModel, Unit> deleteCommand,
            ReactiveCommand<FotoViewModel, Unit> clickCommand)
        {
            var path = await MediaHelper.GetPhotoAsync("temp", "", MainApp.ImageUploadMaxSize);

            // A null or empty path gives null, which the AddFotoCommand subscription filters out.
            return string.IsNullOrEmpty(path)
                ? null
                : new FotoViewModel(path, deleteCommand)
                {
                    ClickCommand = clickCommand
                };
        }
    }

    public class FotoViewModel : ReactiveObject
    {
        /// <summary>
        /// One no-op command shared by all items as default delete command and click fallback.
        /// </summary>
        private static readonly ReactiveCommand<FotoViewModel, Unit> EmptyCommand =
            ReactiveCommand.Create<FotoViewModel, Unit>(_ => Unit.Default);

        private bool _isReadOnly;
        private ReactiveCommand<FotoViewModel, Unit> _clickCommand;

        public FotoViewModel(string path) : this(path, EmptyCommand)
        {
            Path = path;
        }

        public FotoViewModel(string path, ReactiveCommand<FotoViewModel, Unit> deleteCommand)
        {
            Path = path;
            DeleteCommand = deleteCommand;
        }

        public string Path { get; }
        /// <summary>
        /// A null Path counts as not web.
        /// </summary>
        public bool IsWebResource => Path?.StartsWith("http") ?? false;

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => this.RaiseAndSetIfChanged(ref _isReadOnly, value);
        }

        public ReactiveCommand<FotoViewModel, Unit> ClickCommand
        {
            // Never returns null: an unset click command falls back to EmptyCommand.
            get => _clickCommand ?? EmptyCommand;
            set => this.RaiseAndSetIfChanged(ref _clickCommand, value);
        }

        public ReactiveCommand<FotoViewModel, Unit> DeleteCommand { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            if (ReferenceEquals(this, obj)) return true;

            // Equality uses Path alone; commands and IsReadOnly are ignored.
            if (obj is FotoViewModel foto)
                return foto.Path == Path;

            return false;
        }

        public override int GetHashCode()
        {
            var hash = Path?.GetHashCode() ?? 0;
            hash = (hash * 17) + (DeleteCommand?.GetHashCode() ?? 0);
            hash = (hash * 17) + (ClickCommand?.GetHashCode() ?? 0);
            hash = (hash * 17) + IsReadOnly.GetHashCode();

            return hash;
        }
    }
}
