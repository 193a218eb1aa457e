/*
 * Shapes quote comments from the API as a list with a total count, each entry holding author, text
 * and creation time as a raw string.
 */
using System.Collections.Generic;

namespace HouseProject.Core.Dto
{
    public class CommentDto
    {
        public IList<ListOfComment> list_of_comments { get; set; }

        public int total { get; set; }
    }

    public class ListOfComment
    {
        public string user_id { get; set; }

        public string user_name { get; set; }

        public string quote_comment_created { get; set; }

        public string quote_comment_text { get; set; }
    }
}
