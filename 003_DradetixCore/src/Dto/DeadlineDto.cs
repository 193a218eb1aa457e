/*
 * A deadline record: the insert fields plus its id, which defaults to -1.
 */
namespace Dradetix.Core.Dto
{
    public class DeadlineDto : InsertDeadlineDto
    {
        public int customer_deadline_id { get; set; } = -1;
    }
}
