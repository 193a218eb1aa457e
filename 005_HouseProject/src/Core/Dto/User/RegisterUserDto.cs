/*
 * Registration body, plus password reset requests by user id or by email.
 */
namespace HouseProject.Core.Dto.User
{
    /// <summary>
    /// Base of FacebookRegisterDto in LoginUserDto.cs, which adds the Facebook fields.
    /// </summary>
    [System.Serializable]
    public class RegisterUserDto
    {
        public string user_name { get; set; }
        public string user_email { get; set; }
        public string user_password { get; set; }
        public string user_device_id { get; set; }
        public string user_address { get; set; }
        public string user_cap { get; set; }
        public string user_city { get; set; }
        public string user_province { get; set; }
        public string user_fixed_phone { get; set; }
        public string user_mobile { get; set; }
        public string user_birthdate { get; set; }
        public string user_gender { get; set; }
        /// <summary>
        /// Plain ints that default to 0, while UserDetailDto keeps the same names as nullable ints.
        /// </summary>
        public int receive_promotions { get; set; }
        public int receive_newsletter { get; set; }
    }

    public class ResetPasswordDto
    {
        public int user_id { get; set; }
        public string user_password { get; set; }
    }

    public class ResetPasswordByMailDto
    {
        public string user_email { get; set; }
    }

}
