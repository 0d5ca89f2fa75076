/*
 * A bill row links one item (I_Id) to one customer (cust_Id), with a quantity and a text date.
 */
using System.Web;

namespace projectAuto.Models
{
    public class bill
    {
		public int B_Id { get; set; }

		public int I_Id { get; set; }

		public int b_quantity { get; set; }

		public string date { get; set; }

		public int cust_Id { get; set; }

		public virtual item item { get; set; }

		public virtual customer customer { get; set; }

	}
}
