/*
 * A zone returned by the city or CAP search. ToString joins city, cap and province with ", " and
 * skips any that are null or empty.
 */
using System.Linq;
using System.Text;

namespace Dradetix.Core.Dto
{
    public class RegionDto
    {
        public string zone_city { get; set; }
        public string zone_cap { get; set; }
        public string zone_province { get; set; }
        public string zone_id { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Fields are appended in a fixed order. For example, city "A", cap "1" and province
            // "P" give "A, 1, P", and with city empty the result is "1, P".
            AppendIfNotEmpty(this.zone_city, sb);
            AppendIfNotEmpty(this.zone_cap, sb);
            AppendIfNotEmpty(this.zone_province, sb, isLast: true);
            return sb.ToString();
        }

        private static void AppendIfNotEmpty(string str, StringBuilder sb, bool isLast = false)
        {
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            sb.Append(str);
            if (!isLast)
            {
                sb.Append(", ");
            }
        }
    }
}
