/*
 * At application start, maps every URL to a controller, action and optional id.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace IslamicPorta
{
    public class MvcApplication : HttpApplication
    {
        // Registers the default route
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { id = UrlParameter.Optional });
        }
    }
}
