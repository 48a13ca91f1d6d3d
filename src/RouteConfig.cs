/*
 * Sets up MVC routing. Requests for .axd resources are skipped, and other paths map to
 * controller/action/id, which defaults to Home/Index with id optional.
 */
using System.Web.Mvc;
using System.Web.Routing;

namespace projEAD
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
