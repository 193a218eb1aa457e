/*
 * Converts the app's address, notice and payment enums to and from two kinds of text: fixed
 * strings exchanged with the server, held in the private constants below, and display strings
 * looked up through TClient and TPayment in the currently selected language. The server and
 * display mappings are separate, so a server string given to a display parser, or the reverse,
 * falls to the default member. Parsers map unmatched text to a default member instead of throwing.
 */
using System;
using Dradetix.Core.Models;
using Dradetix.Core.Screens;

namespace Dradetix.Core.Extensions
{
	public static class EnumExtensions
	{
		/// <summary>
		/// Wire values for AddressType; Work is sent as "Job", so these strings, not the enum
		/// names, are what the server sees.
		/// </summary>
		private const string AddressTypeHouse = "House";
		private const string AddressTypeWork = "Job";
		private const string AddressTypeOther = "Other";

		/// <summary>
		/// Wire values for NoticeType; incoming server text must match one of these exactly, since
		/// the switch comparison is case-sensitive.
		/// </summary>
		private const string NoticeTypeNone = "No";
		private const string NoticeTypeNotification = "Yes, only by notification";
		private const string NoticeTypeMail = "Yes, only by mail";
		private const string NoticeTypeMailAndNotification = "Yes, by mail and notification";

		public static string GetTranslation(this AddressType self)
		{
			switch (self)
			{
				case AddressType.Other:
					return TClient.TypeOther;
				case AddressType.Work:
					return TClient.TypeLavoro;
				case AddressType.House:
					return TClient.TypeCasa;
				default:
					// An undefined AddressType value, such as one cast from an int, yields an
					// empty label.
					return "";
			}
		}

		public static string ToServer(this AddressType self)
		{
			switch (self)
			{
				case AddressType.House:
					return AddressTypeHouse;
				case AddressType.Work:
					return AddressTypeWork;
				default:
					// Anything other than House or Work, including undefined values, is sent as
					// "Other", which FromServerAddressType maps back to AddressType.Other.
					return AddressTypeOther;
			}
		}

		public static AddressType FromServerAddressType(this string self)
		{
			switch (self)
			{
				case AddressTypeHouse:
					return AddressType.House;
				case AddressTypeWork:
					return AddressType.Work;
				default:
					return AddressType.Other;
			}
		}

		/// <summary>
		/// Compares against the current language's translations, so a label produced under another
		/// language, or null, yields Other.
		/// </summary>
		public static AddressType ToAddressType(this string self)
		{
			if (self == TClient.TypeLavoro)
			{
				return AddressType.Work;
			}

			if (self == TClient.TypeCasa)
			{
				return AddressType.House;
			}

			return AddressType.Other;
		}

		public static string GetTranslation(this NoticeType self)
		{
			switch (self)
			{
				case NoticeType.None:
					return TClient.NoticeTypeNone;
				case NoticeType.Mail:
					return TClient.NoticeTypeMail;
				case NoticeType.Notification:
					return TClient.NoticeTypeNotification;
				case NoticeType.MailAndNotification:
					return TClient.NoticeTypeNotificationAndMail;
				default:
					return "";
			}
		}

		public static string ToServer(this NoticeType self)
		{
			switch (self)
			{
				case NoticeType.Notification:
					return NoticeTypeNotification;
				case NoticeType.Mail:
					return NoticeTypeMail;
				case NoticeType.MailAndNotification:
					return NoticeTypeMailAndNotification;
				default:
					return NoticeTypeNone;
			}
		}

		public static NoticeType FromServerNoticeType(this string self)
		{
			switch (self)
			{
				case NoticeTypeNotification:
					return NoticeType.Notification;
				case NoticeTypeMail:
					return NoticeType.Mail;
				case NoticeTypeMailAndNotification:
					return NoticeType.MailAndNotification;
				default:
					return NoticeType.None;
			}
		}

		/// <summary>
		/// Reverses GetTranslation by comparing with the current language's labels; unmatched or
		/// null text yields None.
		/// </summary>
		public static NoticeType ToNoticeType(this string self)
		{
			if (self == TClient.NoticeTypeMail)
			{
				return NoticeType.Mail;
			}

			if (self == TClient.NoticeTypeNotification)
			{
				return NoticeType.Notification;
			}

			if (self == TClient.NoticeTypeNotificationAndMail)
			{
				return NoticeType.MailAndNotification;
			}

			return NoticeType.None;
		}

		public static TypePayment ToTypePayment(this string text)
		{
			var type = TypePayment.None;
			// Lowercasing first means "Credit Card" and "credit_card" both give Credit; text must
			// not be null because ToLowerInvariant is called on it, and unmatched text leaves
			// None.
			switch (text.ToLowerInvariant())
			{
				case "cash":
					type = TypePayment.Cash;
					break;
				case "debit_card":
				case "debit card":
					type = TypePayment.Debit;
					break;
				case "credit_card":
				case "credit card":
					type = TypePayment.Credit;
					break;
				case "paypal":
					type = TypePayment.Paypal;
					break;
				case "satispay":
					type = TypePayment.Satispay;
					break;
				case "transfer":
					type = TypePayment.Bank;
					break;
			}

			return type;
		}

		public static string ToStringPayment(this TypePayment type)
		{
			// TypePayment.None, and any value without a case, returns an empty string.
			var text = "";
			switch (type)
			{
				case TypePayment.Cash:
					text = TPayment.Cash;
					break;
				case TypePayment.Debit:
					text = TPayment.Debit;
					break;
				case TypePayment.Credit:
					text = TPayment.Credit;
					break;
				case TypePayment.Paypal:
					text = TPayment.Paypal;
					break;
				case TypePayment.Satispay:
					text = TPayment.Satispay;
					break;
				case TypePayment.Bank:
					text = TPayment.Bank;
					break;
			}

			return text;
		}
	}
}
