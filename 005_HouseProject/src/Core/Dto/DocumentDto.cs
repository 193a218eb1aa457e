/*
 * Full document record. It has every field of DocDto in AgendaDto.cs, plus reminder, email,
 * notification and first and second reminder fields.
 */
namespace HouseProject.Core.Dto
{
    public class DocumentDto
    {
        public string document_id { get; set; }
        public string document_user_id { get; set; }
        public string document_type { get; set; }
        public string document_description { get; set; }
        public string document_vehicle_id { get; set; }
        public string document_date_issue { get; set; }
        public string document_expiration_date { get; set; }
        /// <summary>
        /// The reminder settings are strings. Any turn to bool or date is done by the caller, for
        /// example with the StringExtensions helpers.
        /// </summary>
        public string document_reminder { get; set; }
        public string document_email { get; set; }
        public string document_notification { get; set; }
        public string document_first_reminder { get; set; }
        public string document_second_reminder { get; set; }
        public string document_created_date { get; set; }

    }
}
