/*
 * Feedback row: key, sender name and message text.
 */
using System.Web;

namespace projectAuto.Models
{
    public class feedback
    {
        public int Id { get; set; }

		public string name { get; set; }

		public string message { get; set; }
    }
}
