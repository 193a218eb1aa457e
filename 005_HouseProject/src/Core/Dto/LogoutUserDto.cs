/*
 * Logout body that holds only the user id, as a string.
 */
namespace HouseProject.Core.Dto
{
    public class LogoutUserDto
    {
        public string user_id { get; set; }
    }
}
