/*
 * Runs employer 1's advert pages over an IJobEmergencyRepository: a list of that employer's
 * adverts, one advert's details, and create, edit and delete. Every GET that shows one advert goes
 * through ViewOrNotFound, which answers 404 when the repository has no such id. Each POST writes
 * through the repository and then redirects to a thank-you action, so reloading that page repeats
 * no write. Create and Edit first redisplay the posted form when the model is invalid.
 */
using System;
using System.Web.Mvc;
using DeleteUpdateItemsDb.Models;

namespace DeleteUpdateItemsDb.Controllers
{
    /// <summary>
    /// The pages of the employer, who publishes, edits and deletes adverts.
    /// </summary>
    public class JobEmergencyController : Controller
    {
        // The program has no sign-in: its employer pages work for employer 1.
        private const int CurrentEmployer = 1;

        private readonly IJobEmergencyRepository repository;

        /// <summary>
        /// MVC's default controller factory uses this constructor, which builds the PostgreSQL
        /// repository; the other constructor accepts any implementation, such as the test fake.
        /// </summary>
        public JobEmergencyController() : this(new JobEmergencyRepository())
        {
        }

        public JobEmergencyController(IJobEmergencyRepository repository)
        {
            this.repository = repository;
        }

        public ActionResult ListMyLastPosts()
        {
            return View(repository.GetEmployerAdverts(CurrentEmployer));
        }

        public ActionResult Details(int id)
        {
            return ViewOrNotFound(id);
        }

        public ActionResult Create()
        {
            return View();
        }

        [HttpPost]
        public ActionResult Create(Advert advert)
        {
            if (!ModelState.IsValid)
            {
                return View(advert);
            }
            // Owner and publication time are set here, after validation, so any values posted for
            // them are overwritten.
            advert.Id_Emp = CurrentEmployer;
            advert.PublicationDate = DateTime.Now;
            repository.InsertAdvert(advert);
            return RedirectToAction("ThankYouCreate");
        }

        /// <summary>
        /// The id arrives by model binding into EditReturn.Id; when the request carries none it
        /// stays 0.
        /// </summary>
        public ActionResult Edit(EditReturn editReturn)
        {
            return ViewOrNotFound(editReturn.Id);
        }

        [HttpPost]
        public ActionResult Edit(Advert advert)
        {
            if (!ModelState.IsValid)
            {
                return View(advert);
            }
            repository.UpdateAdvert(advert);
            return RedirectToAction("ThankYouUpdate");
        }

        public ActionResult Delete(int id)
        {
            return ViewOrNotFound(id);
        }

        /// <summary>
        /// Both delete actions take one int, so they can't be overloads; ActionName maps this POST
        /// to Delete while the GET shows the confirmation.
        /// </summary>
        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(int id)
        {
            repository.DeleteAdvert(id);
            return RedirectToAction("ThankYouDelete");
        }

        public ActionResult ThankYouCreate()
        {
            return View();
        }

        public ActionResult ThankYouUpdate()
        {
            return View();
        }

        public ActionResult ThankYouDelete()
        {
            return View();
        }

        private ActionResult ViewOrNotFound(int id)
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
