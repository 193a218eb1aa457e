/*
 * Login body with email and password, plus device id and login platform strings.
 */
namespace HouseProject.Core.Dto
{
    public class LoginDto
    {
        public string user_email { get; set; }
        public string user_password { get; set; }
        public string device_id { get; set; }
        public string last_login_platform { get; set; }
    }
}
