/*
 * Drives the public shop pages and the login step. UserLogin matches an admin name and password in
 * autoEntities4 and stores Username in session, which ADMINController checks before each action.
 * sname adds a customer and keeps its cust_Id in session. Each select then writes one bill for
 * that id, lowers the item's stock by one, and adds a gbill row that receipt lists and details
 * clears. Feedback is read and written through a separate autoEntities1 context.
 */
using projectAuto.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace projectAuto.Controllers
{
    public class homeController : Controller
    {
        private autoEntities4 db = new autoEntities4();

        private autoEntities1 db2 = new autoEntities1();

        public ActionResult Index()
        {
            return View();
        }
        public ActionResult about()
        {
            return View();
        }
        public ActionResult cart()
        {
            
            return View(db.items.ToList());
        }
        public ActionResult category()
        {
            return View(db.items.ToList());
        }
        public ActionResult contact()
        {
            return View();
        }
        public ActionResult details()
        {
           
            // Marks every gbill row for removal, and one SaveChanges then deletes them together,
            // emptying what receipt shows.
            foreach (var x in db.gbills.Select(o => o))
            {
                db.gbills.Remove(x);
            }

            db.SaveChanges();
            return View();
        }
        public ActionResult myaccount()
        {
            return View();
        }
        public ActionResult cv()
        {
            return View();
        }
        [HttpPost]
        public ActionResult UserLogin(admin loginInfo)
        {
            admin user = db.admins.FirstOrDefault(x => x.adminname == loginInfo.adminname);


            if (user != null && user.adminname == loginInfo.adminname && user.password == loginInfo.password)
            {
                Session["Username"] = user.adminname;
                // Renders the adhome view directly instead of redirecting to it.
                return View("adhome");
            }

            else
                return RedirectToAction("myaccount");
        }
        public ActionResult specials()
        {
            return View();
        }
        public ActionResult adminpage()
        {
            return View();
        }

        public ActionResult feedback()
        {
            return View(db2.feedbacks.ToList());

        }
        public ActionResult addmessage(feedback c)
        {
            
            db2.feedbacks.Add(c);
            db2.SaveChanges();
            return RedirectToAction("feedback");

        }

        public ActionResult sname(customer c)
        {
           
            db.customers.Add(c);
            db.SaveChanges();
            // Keeps the cust_Id that c carries after SaveChanges, so later select calls can attach
            // bills to this customer.
            Session["cust_Id"] = c.cust_Id;

            return RedirectToAction("cart");
        }
        public ActionResult select(int id, bill b, customer c, item i, gbill g)
        {
            var item = db.items.First(s => s.I_Id == id);
            b.I_Id = item.I_Id;
            DateTime mytime = DateTime.Now;
            b.date = mytime.ToString();
            // quantity is nullable. A stock of 5 becomes 4, null stays null, and nothing stops 0
            // from becoming -1.
            item.quantity = item.quantity - 1;
            b.b_quantity = 1;
            // Falls back to 0 when no customer has been registered in this session.
            int custId = 0;
            if (Session["cust_Id"] != null)
            {
                custId = (int)Session["cust_Id"];
            }
            b.cust_Id = custId;
            
            g.name = item.iname;
            // The price is stored as text, so 1500 becomes "1500". The date uses DateTime.ToString
            // in the server's culture.
            g.price = item.iprice.ToString();
            g.date = mytime.ToString();


            db.gbills.Add(g);

            db.bills.Add(b);
            // One SaveChanges commits the stock change, the gbill row and the bill together.
            db.SaveChanges();
            return RedirectToAction("cart");

        }
        public ActionResult receipt()
        {
            return View(db.gbills.ToList());
        }
    }
}
