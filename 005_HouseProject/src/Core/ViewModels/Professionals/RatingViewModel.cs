/*
 * Declares snake_case rating shapes: an overall total with star values and per-user details. Each
 * user entry carries a quote id, a rating comment and a nested total-with-stars breakdown.
 */
using Dradetix.Core.ViewModels;
using System.Collections.Generic;
namespace HouseProject.Core.ViewModels.Professionals
{
    public class RatingViewModel : BaseViewModel
    {

        public int total { get; set; }
        public IList<int> stars_values { get; set; }
        public IList<UsersRatingDetail> users_rating_details { get; set; }
    }
    public class RatingDetail
    {
        public int total { get; set; }
        public IList<int> stars_values { get; set; }
    }
    public class UsersRatingDetail
    {
        /// <summary>
        /// Kept as a string, unlike the integer totals in the other two types.
        /// </summary>
        public string total { get; set; }
        public string user_image { get; set; }
        public string user_name { get; set; }
        public string user_id { get; set; }
        public string quote_rating_comment { get; set; }
        public string quote_id { get; set; }
        public RatingDetail rating_detail { get; set; }
    }
}
