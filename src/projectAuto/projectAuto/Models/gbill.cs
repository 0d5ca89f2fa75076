/*
 * Bill record with an integer Id, and price and date held as text.
 */
using System.Web;

namespace projectAuto.Models
{
    public class gbill
    {
        public int Id { get; set; }

		public string name { get; set; }

		public string price { get; set; }

		public string date { get; set; }
    }
}
