/*
 * Serves the admin area from the autoEntities4 context. OnActionExecuting guards every action: it
 * redirects to home/myaccount unless the session holds the Username that homeController.UserLogin
 * stores. Items are added through an image upload, listed for delete, update and view pages,
 * edited field by field from posted form values, and removed by id. signup changes an admin
 * password after the current name and password match. The adminadd, admindel, adminupdate and
 * adminview actions ignore their argument and only redirect to the matching page.
 */
using projectAuto.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace projectAuto.Controllers
{
    public class ADMINController : Controller
    {
        /// <summary>
        /// Each controller instance gets its own context, and every query and SaveChanges in an
        /// action goes through it.
        /// </summary>
        private autoEntities4 db = new autoEntities4();

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Setting Result here stops the requested action from running, so the redirect is sent
            // instead.
            if (Session["Username"] == null)
                filterContext.Result = RedirectToAction("myaccount", "home");
        }

        // GET: Admin

        
        public ActionResult Index()
        {
            return View();
        }
        public ActionResult adhome()
        {
            return View();
        }
        public ActionResult register()
        {
            return View();
        }
        public ActionResult signup(admin loginInfo, admin newLoginPswd)
        {
            // The stored name and the current password must both match. Only then does the
            // password become newLoginPswd.password. On any mismatch nothing is saved and the user
            // is sent back to register.
            admin user = db.admins.FirstOrDefault(x => x.adminname == loginInfo.adminname);
            if (user != null && user.adminname == loginInfo.adminname && user.password == loginInfo.password)
            {
                user.password = newLoginPswd.password;
                db.SaveChanges();
                return RedirectToAction("adhome");

            }
            else

                return RedirectToAction("register");
        }
        public ActionResult adminadd(admin loginInfo)
        {
            return RedirectToAction("additem");
        }
        public ActionResult admindel(admin loginInfo)
        {
            return RedirectToAction("delitem");
        }
        public ActionResult adminupdate(admin loginInfo)
        {
            return RedirectToAction("updateitem");
        }
        public ActionResult adminview(admin loginInfo)
        {
            return RedirectToAction("viewitem");
        }
        public ActionResult additem()
        {
            return View();
        }
        public ActionResult delitem()
        {
            return View(db.items.ToList());
        }
        public ActionResult updateitem()
        {
            return View(db.items.ToList());
        }
        public ActionResult viewitem()
        {
            return View(db.items.ToList());
        }
        [HttpPost]
        public ActionResult additem(item c)
        {
           
            // Takes the first uploaded file. The Guid prefix keeps two uploads with the same file
            // name from overwriting each other.
            var f = Request.Files[0];
            string fileName = Guid.NewGuid() + "-" + Path.GetFileName(f.FileName);
            // The check runs on the lowercased extension. For example, Car.PNG becomes
            // <guid>-Car.PNG, and its extension .png passes. A rejected file saves nothing and
            // returns to the form.
            if (!new[] { ".jpg", ".jpeg", ".png", ".gif" }.Contains(Path.GetExtension(fileName).ToLower()))
                return RedirectToAction("additem");
            // The image is written to disk before the item row is inserted.
            f.SaveAs(Server.MapPath("~/images/" + fileName));
            // Stores the site-relative path, so a view can use it directly as the image URL.
            c.image = "/images/" + fileName;
            db.items.Add(c);
            db.SaveChanges();
            return RedirectToAction("additem");
        }
        public ActionResult Edit(int id)
        {
            // First throws if no item has this id.
            return View(db.items.First(s => s.I_Id == id));
        }
        [HttpPost]
        public ActionResult Delete(int id)
        {
            // First throws if the id is not found, and then nothing is removed.
            var item = db.items.First(x => x.I_Id == id);
            db.items.Remove(item);
            db.SaveChanges();
            return RedirectToAction("delitem");

        }
        public ActionResult EditOK(int id)
        {

            var item = db.items.First(s => s.I_Id == id);
            
            // Values are read from the request by name: name, image, color, comp_Id, iprice,
            // quantity and warranty.
            item.iname = Request["name"];
            
            item.image = Request["image"];
            item.icolor = Request["color"];
            // int.Parse throws if a field is missing or is not a whole number. That happens before
            // SaveChanges, so no change is saved.
            item.comp_Id = int.Parse(Request["comp_Id"]);
           
            item.iprice = int.Parse(Request["iprice"]);
            
            // quantity is nullable, but int.Parse always yields a number, so this action cannot
            // set it back to null.
            item.quantity = int.Parse(Request["quantity"]);
            item.warranty = Request["warranty"];

            db.SaveChanges();
            return RedirectToAction("updateitem");

        }
    }
}
