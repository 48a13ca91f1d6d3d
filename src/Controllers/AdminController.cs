/*
 * Handles the admin area. login checks credentials through the injected IAdminRepo and stores the
 * user name in Session["admin"]. That session value then gates the admin page and the dress
 * upload. save writes the posted image under Images, named after the dress code, and inserts the
 * dress with its picture path into the database. It ends with a redirect both when it succeeds and
 * when it fails.
 */
using projEAD.Models;
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace projEAD.Controllers
{
    public class AdminController : Controller
    {

        IAdminRepo iar;
        public AdminController(IAdminRepo i)
        {
            iar = i;
        }

        public ActionResult Index()
        {
            return View();
        }
        public ActionResult Index1()
        {
            // Without an admin session the user is sent back to the login page.
            if (Session["admin"] == null)
            {
                return RedirectToAction("Index");
            }
            return View();
        }
        [HttpPost]
        public RedirectToRouteResult save(Dress d1)
        {
            if (Session["admin"] == null)
            {
                return RedirectToAction("Index");
            }
            try
            {
                // Only the first uploaded file in the request is used.
                HttpPostedFileBase file = Request.Files[0];

                // Normalizes the images folder to a full path that ends in exactly one separator.
                // This stops the prefix test below from matching a sibling folder such as Images2.
                string imagesDir = Path.GetFullPath(Server.MapPath("~/Images/"))
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string target = Path.GetFullPath(Path.Combine(imagesDir, d1.DressCode + ".jpg"));
                // A dress code containing separators or ".." can resolve outside the folder. Such
                // targets are refused before anything is written.
                if (!target.StartsWith(imagesDir, StringComparison.OrdinalIgnoreCase))
                {
                    return RedirectToAction("Index");
                }

                Database1Entities3 d = new Database1Entities3();
                // The file is written before the row is saved, so if SaveChanges throws, the image
                // stays on disk and the catch still runs.
                file.SaveAs(target);
                // Stores a relative path; for example, dress code D12 gives Images/D12.jpg.
                d1.Picture = "Images/" + d1.DressCode + ".jpg";
                d.Dresses.AddObject(d1);
                d.SaveChanges();
                return RedirectToAction("Index");
            }
            catch
            {
                TempData["error"] = "The dress was not saved.";
                return RedirectToAction("Index1");
            }
        }



        public RedirectToRouteResult login()
        {
            string un = Request["userName"];
            string pass = Request["password"];
            // A null result means no row matched both the user name and the password.
            AdminPanel x = iar.adminSignin(un, pass);

            if (x != null)
            {
                Session["admin"] = x.UserName;
                return RedirectToAction("../Admin/Index1");
                
            }
            return RedirectToAction("../Admin/Index");
        }

    }
}
