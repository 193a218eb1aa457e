/*
 * Data shapes for an agenda payload, where AgendaDto pairs a list of estimate rows with a list of
 * document rows. Every field is a string, dates included.
 */
using System.Collections.Generic;

namespace HouseProject.Core.Dto
{
    /// <summary>
    /// Holds a subset of DocumentDto's fields, without its reminder, email and notification fields.
    /// </summary>
    public class DocDto
    {
        public string document_id { get; set; }
        public string document_user_id { get; set; }
        public string document_type { get; set; }
        public string document_description { get; set; }
        public string document_vehicle_id { get; set; }
        public string document_date_issue { get; set; }
        public string document_expiration_date { get; set; }
        public string document_created_date { get; set; }

    }

    public class AgendaDto
    {
        public IList<EstimateAgendaDto> estimates { get; set; }
        public IList<DocDto> documents { get; set; }

    }
}
