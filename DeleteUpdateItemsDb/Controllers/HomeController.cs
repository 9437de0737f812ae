/*
 * Serves the home and about pages, each rendering its default view with no model.
 */
using System.Web.Mvc;

namespace DeleteUpdateItemsDb.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
