/*
 * Holds an email and a password as two settable string properties.
 */
namespace HouseProject.Core.Models
{
    public class UserModel
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
