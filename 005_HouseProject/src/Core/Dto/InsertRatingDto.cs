/*
 * Rating body where questions_rating_values is one string. QuestionsRating describes a single
 * question id and its star count, both as strings.
 */
namespace HouseProject.Core.Dto
{
    public class InsertRatingDto
    {
        public string quote_id { get; set; }
        public string questions_rating_values { get; set; }
        public string estimate_rating_comment { get; set; }
        public string user_id { get; set; }
    }

    public class QuestionsRating
    {
        public string question_id { get; set; }
        public string question_star_number { get; set; }
    }
}
