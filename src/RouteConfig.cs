using System.Web.Mvc;
using System.Web.Routing;

namespace PurchaseOrderApp112916
{
    /// <summary>
    /// Maps {controller}/{action}/{id} to the controllers, Home/Index when the path is empty.
    /// </summary>
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
