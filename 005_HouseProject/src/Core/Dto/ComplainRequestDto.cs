/*
 * Request body that carries only the integer id of a quote.
 */
namespace HouseProject.Core.Dto
{
    public class ComplainRequestDto
    {
        public int quote_id { get; set; }
    }
}
