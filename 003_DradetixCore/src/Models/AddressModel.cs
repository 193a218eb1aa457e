/*
 * Client address record whose ToString builds a short location line from City, Cap and Province,
 * skipping null or empty parts; Name, Address, State and ZoneId are left out.
 */
using System.Text;
using Dradetix.Core.Dto;

namespace Dradetix.Core.Models
{
    public class AddressModel
    {
        public int Id { get; set; }
        public int ClientId { get; set; }
        public string ZoneId { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public AddressType AddressType { get; set; }
        public string Cap { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string State { get; set; }

        /// <summary>
        /// For City "Milano", Cap "20100" and Province "MI" the result is "Milano, 20100, MI"; with
        /// City empty it is "20100, MI".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            AppendIfNotEmpty(City, sb);
            AppendIfNotEmpty(Cap, sb);
            AppendIfNotEmpty(Province, sb, true);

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
