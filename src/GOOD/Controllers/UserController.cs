/*
 * Serves the pages for a logged-in user: listing all ads, searching them, and posting a new ad
 * with two pictures. savepost fills a POST from form fields, saves accepted uploads to ~/Images
 * under fresh names and passes the post to IUser. showPhoto reads the database directly through
 * the controller's own context, which is disposed along with the controller.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Good.Models;

namespace Good.Controllers
{
    public class UserController : Controller
    {
        private IUser userModel;
        /// <summary>
        /// Lower-case extensions count as pictures, and savepost lowers each upload's extension
        /// before comparing.
        /// </summary>
        private static readonly string[] ImageTypes = { ".jpg", ".jpeg", ".png", ".gif" };

        Database1Entities3 context = new Database1Entities3();
        public UserController(IUser userModel)
        {
            this.userModel = userModel;
        }

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult ViewAll()
        {

            return View(userModel.viewAll());
        }

        public ActionResult Post_Add()
        {
            return View();
        }

        public ActionResult SearchAd()
        {
            return View();
        }

        public ActionResult displaySpecificPosts()
        {
            string title = Request["title"];
            string province = Request["prov"];
            string city = Request["city"];

            return View(userModel.displaySpecificPosts(title, province, city));
        }

        [HttpPost]
        public ActionResult savepost()
        {
            
            // The form must send two file inputs: index 0 becomes image and index 1 becomes
            // image1.
            HttpPostedFileBase file = Request.Files[0];
            HttpPostedFileBase file1 = Request.Files[1];

            POST p = new POST();
            DateTime dt = DateTime.Now;
            // Ads are stamped with the server's local time, and the admin's delete matches on this
            // day.
            p.date = dt;
            p.title = Request["title"];
            p.description = Request["textarea"];
            p.name = Request["uname"];
            p.email = Request["email"];
            p.phoneno = Request["pno"];
            p.province = Request["prov"];
            p.city = Request["city"];
            p.image = file.FileName;
            int price;
            // When parsing fails, price is left at 0.
            int.TryParse(Request["rs"], out price);   // empty or not a number: no price
            p.price = price;


            // Only pictures are kept, each under a new name, so no upload replaces another file.
            string ext = System.IO.Path.GetExtension(file.FileName).ToLowerInvariant();
            // An empty file field gives an empty name and extension, so the ad gets the default
            // picture pic1.jpg. For example, "Dog.PNG" passes as ".png" and is saved as a new GUID
            // followed by ".png".
            if (p.image != "" && ImageTypes.Contains(ext))
            {
                p.image = Guid.NewGuid() + ext;
                string filename1 = System.IO.Path.Combine(Server.MapPath("~/Images/"), p.image);
                file.SaveAs(filename1);
            } else
            {
                p.image = "pic1.jpg";
            }

            p.image1 = file1.FileName;
            string ext1 = System.IO.Path.GetExtension(file1.FileName).ToLowerInvariant();
            // The second picture follows the same rules and falls back to the same default.
            if (p.image1 != "" && ImageTypes.Contains(ext1))
            {
                p.image1 = Guid.NewGuid() + ext1;
                string filename2 = System.IO.Path.Combine(Server.MapPath("~/Images/"), p.image1);
                file1.SaveAs(filename2);
            }
            else
            {
                p.image1 = "pic1.jpg";
            }

            userModel.savepost(p);

            return View("Index");
        }


        public ActionResult Contact_Us()
        {
            return View();
        }

        public ActionResult showPhoto()
        {
            // Serves the first post's main picture, and First throws when there are no posts.
            // GetFileName keeps only the last path segment, and the content type is always
            // image/jpeg whatever the extension.
            POST p = context.POSTs.First<POST>();
            return File(System.IO.Path.Combine(Server.MapPath("~/Images/"), System.IO.Path.GetFileName(p.image)), "image/jpeg");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                context.Dispose();
            base.Dispose(disposing);
        }

    }

}
