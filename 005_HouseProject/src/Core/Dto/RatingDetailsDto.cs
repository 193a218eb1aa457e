/*
 * Saved rating of an estimate: the comment, the options with id, title and type, and the saved
 * scores. Saved entries refer to options by rating_vote_option_id.
 */
using System.Collections.Generic;
namespace HouseProject.Core.Dto
{
    public class RatingOptionsSaved
    {
        public string rating_vote_option_id { get; set; }
        /// <summary>
        /// The score is a string, so it must be converted before any math.
        /// </summary>
        public string rating_vote_score_mobile { get; set; }
    }
    public class RatingOption
    {
        public string rating_option_id { get; set; }
        public string rating_option_title { get; set; }
        public string rating_option_type { get; set; }
    }

    public class RatingDetailsDto
    {
        public string estimate_id { get; set; }
        public string estimate_rating_comment { get; set; }
        public IList<RatingOptionsSaved> rating_options_saved { get; set; }

        public IList<RatingOption> rating_options { get; set; }

    }
}
