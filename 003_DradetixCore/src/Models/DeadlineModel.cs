/*
 * Deadline record for a client: name, optional date, notice channel as NoticeType, two optional
 * notice values and a message.
 */
using System;
using Dradetix.Core.Dto;

namespace Dradetix.Core.Models
{
    public class DeadlineModel
    {
        public int Id { get; set; }
        public int ClientId { get; set; }
        public string Name { get; set; }
        public DateTime? DeadlineDate { get; set; }
        public NoticeType Notice { get; set; }
        public int? Notice1 { get; set; }
        public int? Notice2 { get; set; }
        public string Message { get; set; }
    }
}
