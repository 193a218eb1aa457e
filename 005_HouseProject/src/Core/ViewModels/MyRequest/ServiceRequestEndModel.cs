/*
 * Turns one service request record from the server into display values. Server date strings are
 * parsed and reformatted for the app, status and type strings become enums, and names, price and
 * color are copied as they are.
 */
using System;
using Bss.Core.Extensions;
using HouseProject.Core.Extensions;
using HouseProject.Core.Models;
using ReactiveUI;

namespace HouseProject.Core.ViewModels.MyRequest
{
    public class ServiceRequestEndModel
    {
        #region Properties

        public int Id { get; set; }

        /// <summary>
        /// Private, so only the formatted DateCreatedValue is visible outside.
        /// </summary>
        DateTime? DateCreated { get; set; }

        public string DateCreatedValue { get; set; }

        public DateTime? DateAppointment { get; set; }

        public string DateAppointmentValue { get; set; }

        public string ClientDateAppointmentValue { get; set; }

        public StateEstimate State { get; set; }

        public  TypeWarning Type { get; set; }

        public string ServiceName { get; set; }

        public  string CenterName { get; set; }

        public string Price { get; set; }

        public string Color { get; set; }

        #endregion

        public ServiceRequestEndModel(HouseProject.Core.Dto.ServiceRequestEndDto dto)
        {
            Id = dto.quote_id.ToInt();
            DateCreated = dto.quote_created.CustomDateServerParseExact();
            DateCreatedValue = DateCreated.AppDateToString();

            DateAppointment = dto.quote_appointment_date.CustomDateServerParseExactNullable();
            // When parsing yields no appointment date, DateAppointmentValue stays null.
            if (DateAppointment.HasValue)
                DateAppointmentValue = DateAppointment.Value.AppDateAndHourToString();

            // A null or empty client date, or one that parses to no DateTime, leaves
            // ClientDateAppointmentValue null.
            if (!dto.quote_client_appointment_date.IsNullOrEmpty())
                ClientDateAppointmentValue = dto.quote_client_appointment_date.CustomDateServerParseExactNullable() is DateTime d ? d.AppDateAndHourToString() :  null;

            State = dto.status_name_alias.ToStateEstimate();

            Type = dto.quote_type.ToTypeWarning();
            ServiceName = dto.service_name;
            CenterName = dto.professional_name;
            Price = dto.grand_total_price;
            Color = dto.status_color;
        }
    }
}
