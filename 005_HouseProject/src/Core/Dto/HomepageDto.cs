/*
 * Homepage settings: general texts and background, four buttons that share HomeButtonSettings, and
 * an application image. It also has an update_count that HomepageVersionDto carries alone.
 */
namespace HouseProject.Core.Dto
{
    /// <summary>
    /// Reused by all four buttons. Each has an image, a plain title and an _it title.
    /// </summary>
    public class HomeButtonSettings
    {
        public string image { get; set; }
        public string title_it { get; set; }
        public string title { get; set; }
    }

    public class GeneralSettings
    {
        public string background_image { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public string title_it { get; set; }
        public string description_it { get; set; }
    }

    public class ApplicationSettings
    {
        public string image { get; set; }
    }

    public class HomepageDto
    {
        public GeneralSettings general_settings { get; set; }
        public HomeButtonSettings standard_request_settings { get; set; }
        public HomeButtonSettings emergency_request_settings { get; set; }
        public HomeButtonSettings offer_settings { get; set; }
        public HomeButtonSettings deadline_settings { get; set; }
        public ApplicationSettings application_settings { get; set; }
        /// <summary>
        /// Same name and type as HomepageVersionDto.update_count, so the two can be compared
        /// directly as strings.
        /// </summary>
        public string update_count { get; set; }
    }

    public class HomepageVersionDto
    {
        public string update_count { get; set; }
    }
}
