/*
 * At application start, creates the SQLite database and schema if absent, then registers Web API
 * configuration, global filters and a default MVC route.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using ClotheWear.Models;

namespace ClotheWear
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            new Database1Entities1().Database.EnsureCreated();
            WebApiConfig.Register(GlobalConfiguration.Configuration);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            // A URL with no segments falls back to Account/Login, and id may be left out.
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}",
                new { controller = "Account", action = "Login", id = UrlParameter.Optional });
        }
    }
}
