/*
 * Supplies the client screen's text and the lists of notice and address types. Each string
 * property looks up its key in LanguageManager.SelectedLanguage on every read, so values follow a
 * language change without caching.
 */
using System;
using System.Linq;
using Dradetix.Core.Models;

namespace Dradetix.Core.Screens
{
    public static class TClient
    {
        private static NoticeType[] _noticeTypes;
        private static AddressType[] _addressTypes;

        /// <summary>
        /// Builds the array from every NoticeType member once and then returns that same cached
        /// instance, so callers must not modify it.
        /// </summary>
        public static NoticeType[] GetNoticeTypes()
        {
            return _noticeTypes ??
                   (_noticeTypes = Enum.GetValues(typeof(NoticeType)).Cast<NoticeType>().ToArray());
        }

        public static AddressType[] GetAddressTypes()
        {
            return _addressTypes ??
                   (_addressTypes = Enum.GetValues(typeof(AddressType)).Cast<AddressType>().ToArray());
        }

        public static string Type => LanguageManager.SelectedLanguage["user_type"];
        public static string TypeCasa => LanguageManager.SelectedLanguage["user_type_casa"];
        public static string TypeLavoro => LanguageManager.SelectedLanguage["user_type_lavoro"];
        public static string TypeOther => LanguageManager.SelectedLanguage["user_type_other"];
        public static string NoticeTypeNone => LanguageManager.SelectedLanguage["notice_type_none"];
        public static string NoticeTypeMail => LanguageManager.SelectedLanguage["notice_type_mail"];
        public static string NoticeTypeNotification => LanguageManager.SelectedLanguage["notice_type_notification"];


        /// <summary>
        /// EnumExtensions matches parsed labels against these properties, so these keys decide
        /// which display text maps back to each enum member.
        /// </summary>
        public static string NoticeTypeNotificationAndMail =>
            LanguageManager.SelectedLanguage["notice_type_notification_and_mail"];

        public static string AddressUpdated => LanguageManager.SelectedLanguage["address_updated"];
        public static string AddressCreated => LanguageManager.SelectedLanguage["address_created"];

        public static string DeadlineUpdated => LanguageManager.SelectedLanguage["deadline_updated"];
        public static string DeadlineCreated => LanguageManager.SelectedLanguage["deadline_created"];
    }
}
