/*
 * Serves the admin pages: searching and deleting ads, and a JSON list of contacts by province.
 * OnAuthorization checks every request first. The actions then read form or query values and pass
 * them to the injected IAdmin, which does the database work.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Good.Models;

namespace Good.Controllers
{
    public class AdminController : Controller
    {

        private IAdmin adminModel;
        Database1Entities3 context = new Database1Entities3();
        public AdminController(IAdmin adminModel)
        {
            this.adminModel = adminModel;
        }

        // Every action here is the admin's: only a login as the admin (HomeController.VerifyLogin) opens them.
        protected override void OnAuthorization(AuthorizationContext filterContext)
        {
            // The session value must be the boxed bool true. A missing value, false, or any other
            // type sends the request to the login page instead of running the action.
            if (!true.Equals(Session["admin"]))
                filterContext.Result = RedirectToAction("LogIn", "Home");
        }

        public ActionResult Index()
        {
            return View();
        }
        public ActionResult SearchAd()
        {
            return View();
        }

        public JsonResult retProvinceSpecificPost(string pr)
        {

            return Json(adminModel.retProvinceSpecificPost(pr), JsonRequestBehavior.AllowGet);
        }

        public ActionResult serachByProvince()
        {
            return View();
        }
        public ActionResult deleteAd()
        {
            return View();
        }

        [HttpPost]
        public ActionResult displaySpecificPosts1()
        {
            string title = Request["title"];
            string province = Request["prov"];
            string city = Request["city"];

            return View(adminModel.displaySpecificPosts1(title, province, city));
        }



        public ActionResult Contact_Us()
        {
            return View();
        }

        public ActionResult deleteSpecificAds()
        {
            DateTime dt;
            // A value that does not parse as a date deletes nothing, and the Index view is shown
            // either way. A time of day in the input is ignored, so every ad from that calendar
            // day is removed.
            if (DateTime.TryParse(Request["datepick"], out dt))
                adminModel.deleteSpecificAds(dt);
            return View("Index");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                context.Dispose();
            base.Dispose(disposing);
        }

    }
}
