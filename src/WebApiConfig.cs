/*
 * Maps Web API URLs of the form api/{controller}/{id} with id optional; because the route has no
 * action segment, the HTTP verb picks the action.
 */
using System.Web.Http;
using System.Web;

namespace projEAD
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
