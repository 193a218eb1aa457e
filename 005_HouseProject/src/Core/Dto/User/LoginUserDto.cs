/*
 * Login and Facebook account data. LoginRequestDto wraps a list of UserDetailDto, the full user
 * profile. ResponseFacebookDto pairs an int registration field with Facebook and app user details.
 * FacebookLoginDto and FacebookRegisterDto are request bodies, and FacebookRegisterDto extends
 * RegisterUserDto with a Facebook token and id.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
namespace HouseProject.Core.Dto.User
{
    public class LoginRequestDto
    {
        /// <summary>
        /// A list even for one user, so readers must handle a null or empty list.
        /// </summary>
        public IList<UserDetailDto> user_details { get; set; }
    }
    public class UserDetailDto
    {
        public string user_type { get; set; }
        public string zone_id { get; set; }
        /// <summary>
        /// An int here, while most user ids in the other DTOs are strings.
        /// </summary>
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string user_access { get; set; }
        public string user_gender { get; set; }
        public string user_address { get; set; }
        public string type_of_address { get; set; }
        public string user_cap { get; set; }
        public string user_city { get; set; }
        public string user_province { get; set; }
        public string user_state { get; set; }
        public string user_fixed_phone { get; set; }
        public string user_mobile { get; set; }
        public string user_email { get; set; }
        public string user_token { get; set; }
        public string user_description { get; set; }
        public string user_image { get; set; }
        public string user_birthdate { get; set; }
        public string user_region { get; set; }
        public string user_country { get; set; }
        public string user_is_online { get; set; }
        public string user_signature { get; set; }
        public string user_last_login_platform { get; set; }
        public string user_vat { get; set; }
        public string user_last_action_name { get; set; }
        public string user_last_action_date { get; set; }
        public string user_facebook_id { get; set; }
        public string user_facebook_token { get; set; }

        public string user_has_accepted_terms_and_conditions { get; set; }
        public string user_has_accepted_privacy { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays null instead of 0. The two computed properties below
        /// map both null and 0 to false.
        /// </summary>
        public int? receive_newsletter { get; set; }
        public int? receive_promotions { get; set; }
        /// <summary>
        /// Computed and left out of JSON. Null gives false, 0 gives false, and any other value,
        /// such as 1 or 2, gives true.
        /// </summary>
        [JsonIgnore]
        public bool HasNewsLetter => receive_newsletter.HasValue ? receive_newsletter.Value !=0 : false;
        /// <summary>
        /// Uses the same rule as HasNewsLetter, applied to receive_promotions.
        /// </summary>
        [JsonIgnore]
        public bool HasPromostions => receive_promotions.HasValue ? receive_promotions.Value != 0 : false;
    }

    public class ResponseFacebookDto
    {
        /// <summary>
        /// An int, not a bool.
        /// </summary>
        public int user_registered { get; set; }
        public FacebookUserDto facebook_user_details { get; set; }
        public UserDetailDto user_details { get; set; }
    }
    public class FacebookLoginDto
    {
        public string facebook_user_token { get; set; }
        public string device_id { get; set; }
    }
    public class FacebookUserDto
    {
        public string user_facebook_email { get; set; }
        public string user_facebook_name { get; set; }
        public string user_facebook_id { get; set; }
        public string user_facebook_token { get; set; }
    }

    /// <summary>
    /// Marked serializable on its own because SerializableAttribute is not inherited from
    /// RegisterUserDto.
    /// </summary>
    [System.Serializable]
    public class FacebookRegisterDto : RegisterUserDto
    {
        public string user_facebook_token { get; set; }
        public string user_facebook_id { get; set; }
    }
}
