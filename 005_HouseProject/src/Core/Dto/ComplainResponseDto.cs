/*
 * Response that holds one integer field, already_has_report.
 */
namespace HouseProject.Core.Dto
{
    public class ComplainResponseDto
    {
        public int already_has_report { get; set; }
    }
}
