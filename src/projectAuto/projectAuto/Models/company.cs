/*
 * A company row with its items. The constructor starts items as an empty set rather than null.
 */
using System.Collections.Generic;
using System.Web;

namespace projectAuto.Models
{
    public class company
    {
        public company()
		{
			this.items = new HashSet<item>();
		}

		public int comp_Id { get; set; }

		public string comp_name { get; set; }

		public virtual ICollection<item> items { get; set; }

	}
}
