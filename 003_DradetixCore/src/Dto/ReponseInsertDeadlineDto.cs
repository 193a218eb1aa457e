/*
 * Reply to a deadline insert, holding only the deadline's numeric id.
 */
namespace Dradetix.Core.Dto
{
    public class ReponseInsertDeadlineDto
    {
        public int customer_deadline_id { get; set; }
    }
}
