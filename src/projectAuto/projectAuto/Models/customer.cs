/*
 * A customer row with its bills. The constructor starts bills as an empty set, never null.
 */
using System.Collections.Generic;
using System.Web;

namespace projectAuto.Models
{
    public class customer
    {
        public customer()
		{
			this.bills = new HashSet<bill>();
		}

		public int cust_Id { get; set; }

		public string cust_name { get; set; }

		public virtual ICollection<bill> bills { get; set; }

	}
}
