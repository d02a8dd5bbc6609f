/*
 * MVC actions for customer and admin sign-up and login. New accounts and credentials go to the
 * injected IUser, and its answer decides the redirect. A successful login stores the email in
 * Session, under "s" for customers or "Admin" for admins. The "Admin" key is what Update and the
 * AdminController actions test before serving pages. The check action instead queries the entity
 * context directly to report whether an email is already registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ClotheWear.Models;


namespace ClotheWear.Controllers
{
    public class AccountController : Controller
    {
        IUser iu;
        Database1Entities1 cx = new Database1Entities1();
        public AccountController(IUser user)
        {
            this.iu = user;
        }
        public ViewResult Login()
        {
            return View();
        }
        public ViewResult SignUp()
        {
            return View();
        }
        public ActionResult Add_User(signup s)
        {
            iu.save(s);

            return RedirectToAction("Home", "Home");
        }
        public JsonResult checkUserName()
        {

            return Json(true, JsonRequestBehavior.AllowGet);
        }
        public ActionResult logincheck(signup log)
        {
            bool check = iu.logi(log);
            if (check)
            {
                Session["s"] = log.Email;
                return RedirectToAction("Home", "Home");
            }

            // A failed login goes to the sign-up page, not back to Login.
            return RedirectToAction("Signup");

        }
        public ActionResult check()
        {
            string a = Request["Email"];
            try
            {
                // First throws InvalidOperationException when no row matches, and the catch turns
                // that into false. So true means the email is already registered: a taken address
                // returns true, and a new one returns false.
                signup s = cx.signups.First(x => x.Email.Equals(a));
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            catch (InvalidOperationException)
            {
                return Json(false, JsonRequestBehavior.AllowGet);
            }
        }
        public ActionResult Update()
        {

            string url = Request.ServerVariables["HTTP_REFERER"];
            // Requests without a Referer header, such as a typed URL, are sent to Login before the
            // admin session is even checked.
            if (String.IsNullOrEmpty(url))
            {
                return RedirectToAction("Login", "Account");
            }
            if (Session["Admin"] != null)
            {
                List<ImageTable> li = cx.ImageTables.ToList();
                return View(li);
            }
            return RedirectToAction("Index", "Admin");

        }
        public ActionResult AdminChek(Admin_Table t)
        {
            if (iu.AdminCheck(t))
            {
                Session["Admin"] = t.Email;
                return RedirectToAction("Index", "Admin");
            }
            return RedirectToAction("AdminLogin", "Account");

        }
        public ActionResult AdminLogin()
        {
            return View();
        }

        public ActionResult AdminSignup()
        {
            return View();
        }
        public ActionResult Add_Admin(Admin_Table a)
        {
            iu.save(a);

            return RedirectToAction("AdminLogin", "Account");
        }
    }
}
