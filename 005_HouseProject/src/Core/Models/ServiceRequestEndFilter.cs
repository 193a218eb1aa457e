/*
 * Keeps a source list of ServiceRequestEndModel items and a separate visible list holding only the
 * items that match a case-insensitive service-name search and an inclusive range on appointment
 * date. Setting Text, StartDate, EndDate or Items reruns FilterBy with the stored criteria, which
 * rebuilds the visible list from the source. When every criterion is empty, ClearFilter restores
 * the full list instead. WhenItemsChange emits after the visible list changes, and subscribers
 * should then read Items.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using HouseProject.Core.ViewModels.MyRequest;
using Dradetix.Core.Extensions;
using Bss.Core.Extensions;
using System.Reactive.Subjects;
using System.Reactive;
using System.Reactive.Linq;

namespace HouseProject.Core.Models
{
    public class ServiceRequestEndFilter
    {
        /// <summary>
        /// The constructor's list instance itself; the Items setter updates it, and every filter
        /// pass reads from it.
        /// </summary>
        private readonly IList<ServiceRequestEndModel> _items;
        /// <summary>
        /// A separate copy that Items exposes; it is cleared and refilled in place, so callers
        /// holding it see each update.
        /// </summary>
        private readonly IList<ServiceRequestEndModel> _currentItems;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private string _text;
        private readonly Subject<Unit> _subjectItemChange = new Subject<Unit>();

        public ServiceRequestEndFilter(IList<ServiceRequestEndModel> items)
        {
            _items = items;
            _currentItems = new List<ServiceRequestEndModel>(items);
        }

        public IList<ServiceRequestEndModel> Items
        {
            get => _currentItems;
            set
            {
                if(_items.AreEqual(value))
                {
                    return;
                }

                _items.ClearAndReplace(value);
                FilterBy(_text, _startDate, _endDate);
            }
        }

        /// <summary>
        /// The getter may not return what was set: FilterBy stores the lowercased text, and an
        /// empty value with no dates becomes null through ClearFilter.
        /// </summary>
        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                FilterBy(_text, _startDate, _endDate);
            }
        }

        public DateTime? StartDate
        {
            get => _startDate;
            set
            {
                _startDate = value;
                FilterBy(_text, _startDate, _endDate);
            }
        }

        public DateTime? EndDate
        {
            get => _endDate;
            set
            {
                _endDate = value;
                FilterBy(_text, _startDate, _endDate);
            }
        }

        public IObservable<Unit> WhenItemsChange => _subjectItemChange.AsObservable();

        public void FilterBy(string text, DateTime? startDate = null, DateTime? endDate = null)
        {
            if (string.IsNullOrEmpty(text) && !startDate.HasValue && !endDate.HasValue)
            {
                ClearFilter();
                return;
            }

            // Lowercasing here and on ServiceName makes Contains case-insensitive; for example,
            // text "Plumb" matches "plumbing".
            _text = text?.ToLowerInvariant();
            _startDate = startDate;
            _endDate = endDate;
            _currentItems.Clear();
            _currentItems.AddRange(_items.Where(FilterByInternal));
            _subjectItemChange.OnNext(Unit.Default);
        }

        public void ClearFilter()
        {
            _text = null;
            _startDate = null;
            _endDate = null;

            // Notifies only when the visible list actually differs, whereas FilterBy notifies on
            // every call.
            if (!_items.AreEqual(_currentItems))
            {
                _currentItems.ClearAndReplace(_items);
                _subjectItemChange.OnNext(Unit.Default);
            }
        }

        private bool FilterByInternal(ServiceRequestEndModel item)
        {
            var isValid = false;

            // With no text, every item passes this stage unless a date bound is set and the item
            // has no appointment date; only the date checks below apply.
            if (string.IsNullOrEmpty(_text))
            {
                isValid = (!_startDate.HasValue && !_endDate.HasValue) || item.DateAppointment.HasValue;
            }
            else if (!string.IsNullOrEmpty(item.ServiceName))
            {
                isValid = item.ServiceName.ToLowerInvariant().Contains(_text);

                if (_startDate.HasValue && !item.DateAppointment.HasValue)
                {
                    isValid = false;
                }

                if (_endDate.HasValue && !item.DateAppointment.HasValue)
                {
                    isValid = false;
                }
            }
            else if(item.DateAppointment.HasValue)
            {
                isValid = true;
            }

            // Failed items return here, and so do passing items without an appointment date, which
            // can pass only when no date bound is set; neither reaches the date checks.
            if(!isValid || !item.DateAppointment.HasValue)
                return isValid;

            var dateAppointment = item.DateAppointment.Value;
            if (_startDate.HasValue && _endDate.HasValue)
            {
                // Bounds are inclusive but are compared with the appointment's date part only, so
                // a start bound at noon excludes an appointment at any time on that same day.
                isValid &= _startDate.Value <= dateAppointment.Date && _endDate.Value >= dateAppointment.Date;
            }
            else if (_startDate.HasValue)
            {
                isValid &= _startDate.Value <= dateAppointment.Date;
            }
            else if (_endDate.HasValue)
            {
                isValid &= _endDate.Value >= dateAppointment.Date;
            }

            return isValid;
        }
    }
}
