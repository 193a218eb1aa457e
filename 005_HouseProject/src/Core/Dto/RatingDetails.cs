/*
 * Models rating data: overall totals with per-star values, plus per-user ratings, each with its
 * own detail and comment.
 */
using System.Collections.Generic;

namespace HouseProject.Core.Dto
{
    public class RatingDetail
    {
        public int total { get; set; }

        public IList<int> stars_values { get; set; }
    }

    public class UsersRatingDetail
    {
        /// <summary>
        /// A string here, while the total of RatingDetail and RatingDetails is an int, so callers
        /// must convert it.
        /// </summary>
        public string total { get; set; }

        public string user_image { get; set; }

        public string user_name { get; set; }

        public string user_id { get; set; }

        public string quote_rating_comment { get; set; }

        public string quote_id { get; set; }

        public RatingDetail rating_detail { get; set; }

    }

    public class RatingDetails
    {
        public int total { get; set; }

        public IList<int> stars_values { get; set; }

        public IList<UsersRatingDetail> users_rating_details { get; set; }
    }
}
