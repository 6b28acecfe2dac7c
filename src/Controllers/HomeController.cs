/*
 * Serves three pages, each through View(), which renders the view named after its action; About
 * and Contact first set ViewBag.Message for that view to show.
 */
using System.Web;
using System.Web.Mvc;

namespace PurchaseOrderApp112916.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult About()
        {
            ViewBag.Message = "Your application description page.";

            return View();
        }

        public ActionResult Contact()
        {
            ViewBag.Message = "Your contact page.";

            return View();
        }
    }
}
