/*
 * Bundles company, item, gbill and feedback lists so one view can receive all four.
 */
using System.Collections.Generic;
using System.Web;

namespace projectAuto.Models
{
    public class viewModel
    {
        public List<company> comp { get; set; }

        public List<item> itm { get; set; }

        public List<gbill> gbill { get; set; }

        public List<feedback> fdb { get; set; }

    }
}
