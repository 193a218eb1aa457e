/*
 * Checks ServiceRequestEndFilter over three fixed requests: the text matches the service name
 * without regard to case, dates bound the appointment day inclusively at both ends, and a request
 * without an appointment drops out once any date is given. It also counts how often
 * WhenItemsChange fires per filtering.
 */
using System;
using System.Linq;
using HouseProject.Core.Dto;
using HouseProject.Core.Models;
using HouseProject.Core.ViewModels.MyRequest;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// "My requests": the list filtered by service name and by appointment dates; a request without
    /// an appointment is dropped by any date bound.
    /// </summary>
    public class RequestFilterTests
    {
        static ServiceRequestEndModel Request(string id, string service, string appointment) =>
            new ServiceRequestEndModel(new ServiceRequestEndDto
            {
                quote_id = id,
                quote_created = "2021-03-01 09:00:00",
                service_name = service,
                quote_appointment_date = appointment,
                status_name_alias = "Inviato",
            });

        [Theory]
        [InlineData("IDRA", null, null, "1,3")]
        [InlineData("", "2021-03-10", "2021-03-10", "1")]
        [InlineData("", "2021-03-11", null, "2")]
        [InlineData("idraulico", null, "2021-03-15", "1")]
        [InlineData("elettricista", "2021-03-01", null, "2")]
        [InlineData("", null, null, "1,2,3")]
        public void FiltersByTextAndInclusiveDates(string text, string start, string end, string expected)
        {
            var filter = new ServiceRequestEndFilter(new[]
            {
                Request("1", "Idraulico", "2021-03-10 15:00:00"),
                Request("2", "Elettricista", "2021-03-20 10:00:00"),
                Request("3", "Idraulico urgente", null),
            }.ToList());
            var changes = 0;
            filter.WhenItemsChange.Subscribe(_ => changes++);

            filter.FilterBy(text, start == null ? (DateTime?)null : DateTime.Parse(start), end == null ? (DateTime?)null : DateTime.Parse(end));

            Assert.Equal(expected, string.Join(",", filter.Items.Select(i => i.Id)));
            // An empty text with no dates leaves the list as it was and raises no change; every
            // other case raises exactly one.
            Assert.Equal(expected == "1,2,3" ? 0 : 1, changes);
        }
    }
}
