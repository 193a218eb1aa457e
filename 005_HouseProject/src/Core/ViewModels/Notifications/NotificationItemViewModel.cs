/*
 * Bindable state for one notification row. Each setter raises change notifications through
 * ReactiveUI, and CreatedAt feeds a read-only display string derived from it. The list view model
 * fills these values from server data and flips Extended, Read and IsSyncWithServer when the row
 * is clicked.
 */
using Bss.Core.Extensions;
using ReactiveUI;
using Dradetix.Core.ViewModels;
using HouseProject.Core.Services.Contracts;
using System.Reactive.Subjects;

using System;
using System.Globalization;

namespace HouseProject.Core.ViewModels.Notifications
{
    public class NotificationItemViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds -1 until the list view model assigns the server's notification id.
        /// </summary>
        public int Id { get; set; } = -1;

        public NotificationItemViewModel()
        {
            // WhenAnyValue emits the current CreatedAt straight away and again on every change,
            // and ToProperty keeps the latest formatted value in _CreatedAtString, so
            // CreatedAtString follows CreatedAt without a setter. Dates format as two-digit
            // day/month followed by the year, independent of the device culture.
            _CreatedAtString = this.WhenAnyValue(vm => vm.CreatedAt, (date) =>
            {
                if (date != null)
                    return date.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

                // A missing date shows as an empty string rather than a placeholder.
                return "";
            }).ToProperty(this, vm => vm.CreatedAtString);
        }

        #region Title
        private string _Title;
        public string Title
        {
            get => _Title;
            set => this.RaiseAndSetIfChanged(ref _Title, value);
        }
        #endregion

        #region IsSyncWithServer
        /// <summary>
        /// Records whether the server acknowledged the read request. Read can be true while this
        /// stays false if that call failed.
        /// </summary>
        private bool _IsSyncWithServer;
        public bool IsSyncWithServer
        {
            get => _IsSyncWithServer;
            set => this.RaiseAndSetIfChanged(ref _IsSyncWithServer, value);
        }
        #endregion

        #region CreatedAt
        private DateTime? _CreatedAt;
        public DateTime? CreatedAt
        {
            get => _CreatedAt;
            set => this.RaiseAndSetIfChanged(ref _CreatedAt, value);
        }
        #endregion

        #region CreatedAtString

        private readonly ObservableAsPropertyHelper<string> _CreatedAtString;
        public string CreatedAtString => _CreatedAtString.Value;
        #endregion

        #region Description
        private string _Description;
        public string Description
        {
            get => _Description;
            set => this.RaiseAndSetIfChanged(ref _Description, value);
        }
        #endregion

        #region Read

        private bool _Read;
        public bool Read
        {
            get { return _Read; }
            set { this.RaiseAndSetIfChanged(ref _Read, value); }
        }
        #endregion

        #region Extended

        /// <summary>
        /// Toggled on every click; the list view model only sends a read request when a click
        /// expands the row.
        /// </summary>
        private bool _Extended;
        public bool Extended
        {
            get { return _Extended; }
            set { this.RaiseAndSetIfChanged(ref _Extended, value); }
        }
        #endregion

    }

}
