/*
 * Shows job searchers the adverts of all employers, newest first, and any single advert by id,
 * answering 404 when the repository returns null.
 */
using System.Web.Mvc;
using DeleteUpdateItemsDb.Models;

namespace DeleteUpdateItemsDb.Controllers
{
    /// <summary>
    /// The pages of the job searchers: every employer's adverts.
    /// </summary>
    public class SearchersController : Controller
    {
        private readonly IJobEmergencyRepository repository;

        /// <summary>
        /// MVC uses this constructor, with the PostgreSQL repository; the other accepts a
        /// replacement such as the test fake.
        /// </summary>
        public SearchersController() : this(new JobEmergencyRepository())
        {
        }

        public SearchersController(IJobEmergencyRepository repository)
        {
            this.repository = repository;
        }

        public ActionResult ListLastPosts()
        {
            return View(repository.GetAdverts());
        }

        public ActionResult DetailsSearchers(int id)
        {
            Advert advert = repository.GetAdvert(id);
            if (advert == null)
            {
                return HttpNotFound();
            }
            return View(advert);
        }
    }
}
