/*
 * Repeats homeController's purchase flow under its own routes, returning to Index (the full item
 * list) instead of cart. name empties the gbill table to start a fresh receipt. sname registers a
 * customer for the session. select records one unit of an item as a bill and a gbill while
 * lowering its stock by one. receipt and show both list the gbill rows.
 */
using projectAuto.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace projectAuto.Controllers
{
    public class billingController : Controller
    {
        private autoEntities4 db = new autoEntities4();

        // GET: billing

        public ActionResult Index()
        {
           
            return View(db.items.ToList());
        }
        public ActionResult name()
        {
           
            // Marks every gbill row for deletion, and the single SaveChanges below removes them
            // all.
            foreach (var x in db.gbills.Select(o => o))
            {
                db.gbills.Remove(x);
            }
            db.SaveChanges();
            return View();
        }

        [HttpPost]
        public ActionResult sname(customer c)
        {
           
            db.customers.Add(c);
            db.SaveChanges();
            Session["cust_Id"] = c.cust_Id;

            return RedirectToAction("Index");
        }
        public ActionResult select(int id, bill b, customer c, item i, gbill g)
        {
            var item = db.items.First(s => s.I_Id == id);
            b.I_Id = item.I_Id;
            DateTime mytime = DateTime.Now;
            b.date = mytime.ToString();
            // The lifted nullable subtraction turns 3 into 2 and leaves null as null.
            item.quantity = item.quantity - 1;
            b.b_quantity = 1;
            // Stays 0 unless sname has stored a customer id in this session.
            int custId = 0;
            if (Session["cust_Id"] != null)
            {
                custId = (int)Session["cust_Id"];
            }
            b.cust_Id = custId;
           
            g.name = item.iname;
            g.price = item.iprice.ToString();
            g.date = mytime.ToString();

           
            db.gbills.Add(g);

            db.bills.Add(b);
            db.SaveChanges();
            
            return RedirectToAction("Index");

        }
        public ActionResult receipt()
        {
            return View(db.gbills.ToList());
        }
        public ActionResult show()
        {
            return View(db.gbills.ToList());
        }
    }
}
