/*
 * Checks the extension methods that map the app's enums and dates to and from the server's
 * strings. Address and notice types are tested as round trips: enum to server code and back, and
 * enum to its translated screen text and back. Payment codes and estimate state names are read one
 * way only, with an unknown name giving None.
 */
using System;
using Dradetix.Core.Extensions;
using Dradetix.Core.Models;
using HouseProject.Core.Extensions;
using HouseProject.Core.Models;
using Xunit;

namespace HouseProject.Tests
{
    /// <summary>
    /// The server's codes and dates, as the app reads and writes them.
    /// </summary>
    public class MappingTests
    {
        [Theory]
        [InlineData(AddressType.House, "House")]
        [InlineData(AddressType.Work, "Job")]
        [InlineData(AddressType.Other, "Other")]
        public void AddressTypesTravelAsServerCodesAndScreenTexts(AddressType type, string code)
        {
            Assert.Equal(code, type.ToServer());
            Assert.Equal(type, code.FromServerAddressType());
            // This round trip goes through the translated text, so a change to a translation must
            // still be read back by ToAddressType.
            Assert.Equal(type, type.GetTranslation().ToAddressType());
        }

        [Theory]
        [InlineData(NoticeType.No, "No")]
        [InlineData(NoticeType.Mail, "Yes, only by mail")]
        [InlineData(NoticeType.Notification, "Yes, only by notification")]
        [InlineData(NoticeType.MailAndNotification, "Yes, by mail and notification")]
        public void NoticeTypesTravelAsServerCodesAndScreenTexts(NoticeType type, string code)
        {
            Assert.Equal(code, type.ToServer());
            Assert.Equal(type, code.FromServerNoticeType());
            Assert.Equal(type, type.GetTranslation().ToNoticeType());
        }

        /// <summary>
        /// Codes and types do not line up by name: "Debit Card" gives CreditCard and "credit_card"
        /// gives CreditCardNational, while "bitcoin" stands for any unlisted code.
        /// </summary>
        [Theory]
        [InlineData("transfer", TypePayment.BankTransfer)]
        [InlineData("Debit Card", TypePayment.CreditCard)]
        [InlineData("credit_card", TypePayment.CreditCardNational)]
        [InlineData("paypal", TypePayment.PayPal)]
        [InlineData("bitcoin", TypePayment.None)]
        public void PaymentCodesGiveTheTypesTheConfirmationSends(string code, TypePayment type)
        {
            Assert.Equal(type, code.ToTypePayment());
        }

        [Theory]
        [InlineData("Confermato con richiesta cambio data", StateEstimate.Confirmed)]
        [InlineData("ORDINE ANNULLATO", StateEstimate.RejectedConfirm)]
        [InlineData("annullato", StateEstimate.RejectedRequest)]
        [InlineData("sconosciuto", StateEstimate.None)]
        public void ServerStateNamesGiveStates(string name, StateEstimate state)
        {
            Assert.Equal(state, name.ToStateEstimate());
        }

        [Fact]
        public void ServerDatesAreShownAndSentInTheAppFormat()
        {
            // The server writes "yyyy-MM-dd HH:mm:ss"; the app shows and sends "dd/MM/yyyy HH:mm",
            // as the next checks trace for one value.
            var appointment = "2021-03-05 14:30:00".CustomDateServerParseExactNullable();

            Assert.Equal(new DateTime(2021, 3, 5, 14, 30, 0), appointment);
            Assert.Equal("05/03/2021 14:30", appointment.Value.AppDateToServer());
            // An empty string gives null rather than an exception.
            Assert.Null("".CustomDateServerParseExactNullable());
            // The app-format parser takes a date with no time and gives midnight of that day.
            Assert.Equal(new DateTime(2021, 3, 5), "05/03/2021".CustomDateAppParseExactNullable());
        }
    }
}
