/*
 * Handles the public pages, login and sign-up. VerifyLogin asks IHome for a role code, stores in
 * the session whether the user is the admin, and redirects by that code. saveuser builds a USER
 * from form fields and hands it to IHome, which hashes the password before saving.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Good.Models;

namespace Good.Controllers
{
    public class HomeController : Controller
    {

        private IHome homeModel;
        Database1Entities3 context = new Database1Entities3();

        public HomeController(IHome homeModel)
        {
            this.homeModel = homeModel;
        }
        public JsonResult GetStatus()
        {
            string email = Request["u"];

            bool t = homeModel.GetStatus(email);

            // The answer is inverted: true comes back exactly when no user has the given email
            // yet.
            if (t == false)
            {
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }

        public ActionResult Index()
        {
            return View("Index");
        }


        public ActionResult Contact_Us()
        {
            return View();
        }
        public ActionResult Mobile_Brands()
        {
            return View();
        }
        public ActionResult LogIn()
        {
            return View();
        }

        [HttpPost]
        public ActionResult VerifyLogin(USER u)
        {

            int t = homeModel.verifyLogin(u);
            Session["admin"] = t == 1;   // AdminController opens only to this

            // 1 is the admin and 2 is any other user with a matching password. 0 covers an unknown
            // email or a wrong password and shows the sign-up form.
            if (t == 1)
                return RedirectToAction("Index", "Admin");
            else if (t == 2)
                return RedirectToAction("Index", "User");
            else if (t == 0)
                return View("SignUp");
            else
                return View();
        }
        public ActionResult SignUp()
        {
            return View();
        }

        [HttpPost]
        public ActionResult saveuser()
        {
            USER u = new USER();
            u.email = Request["email"];
            // The form field "password1" is the one stored, and IHome hashes it.
            u.password = Request["password1"];

            homeModel.saveuser(u);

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
