/*
 * Serves the Home action, rendering a view with every ImageTable row loaded from the database
 * context.
 */
using System.Linq;
using System.Web.Mvc;
using ClotheWear.Models;

namespace ClotheWear.Controllers
{
    public class HomeController : Controller
    {
        Database1Entities1 cx = new Database1Entities1();

        public ViewResult Home()
        {
            return View(cx.ImageTables.ToList());
        }
    }
}
