/*
 * Adds HandleErrorAttribute to all actions, so an unhandled exception renders the Error view when
 * custom errors are on.
 */
using System.Web;
using System.Web.Mvc;

namespace PurchaseOrderApp112916
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
