/*
 * Deadline fields for insert requests. The user and professional ids default to -1 until set. The
 * two notice fields are nullable ints, so either one can hold no value.
 */
using System;

namespace Dradetix.Core.Dto
{
    public class InsertDeadlineDto
    {
        public int customer_user_id { get; set; } = -1;
        public int customer_professional_id { get; set; } = -1;
        public string customer_deadline_name { get; set; }
        public string customer_deadline_date { get; set; }
        public String customer_deadline_notice { get; set; }
        public int? customer_deadline_first_notice { get; set; }
        public int? customer_deadline_second_notice { get; set; }
        public string customer_deadline_message { get; set; }
    }
}
