/*
 * A stock item row with its company (comp_Id), price, optional quantity, warranty and image path.
 * The constructor gives bills an empty set, so code can add to it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace projectAuto.Models
{
    public class item
    {
        public item()
		{
			this.bills = new HashSet<bill>();
		}

		public int I_Id { get; set; }

		public string iname { get; set; }

		public string icolor { get; set; }

		
		public int comp_Id { get; set; }

		public int iprice { get; set; }

		/// <summary>
		/// Null means no stock count is recorded. Subtracting from null in select leaves it null.
		/// </summary>
		public Nullable<int> quantity { get; set; }

		public string warranty { get; set; }

		public string image { get; set; }

		public virtual ICollection<bill> bills { get; set; }

		public virtual company company { get; set; }

	}
}
