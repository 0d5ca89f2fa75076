/*
 * Admin account row: key, name, and the password that login compares.
 */
using System.Web;

namespace projectAuto.Models
{
   public class admin
    {
        public int Id { get; set; }

		public string adminname { get; set; }

		public string password { get; set; }
	}
}
