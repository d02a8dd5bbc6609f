/*
 * Admin-side product management over ImageTable rows. Each state-changing action first requires
 * Session["Admin"], which AccountController.AdminChek sets, and redirects to AdminLogin without
 * it. The changes themselves go through the injected IUser, while the listing and lookup actions
 * read the entity context directly. FileUpload saves the image under ~/images and stores only its
 * file name in ImageUrl, together with the form fields t1, p1, d1 and c1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ClotheWear.Models;
namespace ClotheWear.Controllers
{
    public class AdminController : Controller
    {
        IUser iu;
        Database1Entities1 cx = new Database1Entities1();
        public AdminController(IUser i)
        {
            this.iu = i;
        }
        public ActionResult Index()
        {

            return View();
        }
        public ActionResult Upload()
        {

            string url = Request.ServerVariables["HTTP_REFERER"];
            // Like AccountController.Update, this refuses requests without a Referer header before
            // looking at the admin session.
            if (String.IsNullOrEmpty(url))
            {
                return RedirectToAction("AdminLogin", "Account");
            }
            if (Session["Admin"] != null)
            {
                return View();
            }
            return RedirectToAction("AdminLogin", "Account");

        }

        public ActionResult FileUpload(HttpPostedFileBase file)
        {
            if (Session["Admin"] == null)
            {
                return RedirectToAction("AdminLogin", "Account");
            }
            // Missing uploads and non-image files are skipped without any message. MimeMapping
            // judges the type from the file extension, not the content, so photo.jpg maps to
            // image/jpeg and passes.
            if (file != null && MimeMapping.GetMimeMapping(file.FileName).StartsWith("image/"))
            {
                // GetFileName strips any client-side directory, so the path on disk and ImageUrl
                // share the same bare name.
                string tr = System.IO.Path.GetFileName(file.FileName);
                string sr = Server.MapPath("~/images/"+tr);
                ImageTable i = new ImageTable();
                i.Title = Request["t1"];
                // float.Parse throws if p1 is missing or not a number, which happens before the
                // file is written or the row is saved.
                i.Price = float.Parse(Request["p1"]);
                i.Description = Request["d1"];
                i.Category = Request["c1"];
                i.ImageUrl = tr;
                file.SaveAs(sr);
                iu.FileSave(i);
            }
            return RedirectToAction("Index", "Admin");
        }
        public ViewResult show()
        {

            return View(cx.ImageTables.ToList());
        }
        public ActionResult Deleteitem(int id)
        {
            if (Session["Admin"] == null)
            {
                return RedirectToAction("AdminLogin", "Account");
            }
            iu.Remove(id);
            return RedirectToAction("show", "Admin");
        }

        public ViewResult AdminTask()
        {
            return View();
        }
        public JsonResult getItem()
        {
            string title = Request["item_id"];
            List<ImageTable> li = cx.ImageTables.Where(s => s.Title.Equals(title)).ToList();
            // Returns false when no title matches. Otherwise only the first match is sent, even
            // when several rows share the title.
            if (li.Count() == 0)
            {

                return Json(false, JsonRequestBehavior.AllowGet);
            }
            return Json(li.First(), JsonRequestBehavior.AllowGet);


        }
        public ViewResult show_item()
        {
            ViewBag.Id = Request["Id"];
            ViewBag.title = Request["t"];
            ViewBag.des = Request["d"];
            ViewBag.cat = Request["c"];
            ViewBag.image = Request["i"];
            return View();
        }

        public ActionResult Save_update(int id)
        {

            if (Session["Admin"] == null)
            {
                return RedirectToAction("AdminLogin", "Account");
            }
            // Only title, price and description are filled here; Category and ImageUrl stay unset
            // on the object passed to UpdatePro.
            ImageTable i = new ImageTable();
            i.Title = Request["t1"];
            i.Price = float.Parse(Request["p1"]);
            i.Description = Request["d1"];
            iu.UpdatePro(id, i);
            return RedirectToAction("show", "Admin");


        }
        public ViewResult Delete()
        {
            
                return View(cx.ImageTables.ToList());
            
            
            
        }
    }
}
