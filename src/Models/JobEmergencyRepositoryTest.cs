/*
 * Walks one advert through insert, lookup, update, both lists and delete against the real
 * repository, with each step relying on the id that InsertAdvert writes back.
 */
using System;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using DeleteUpdateItemsDb.Models;

namespace DeleteUpdateItemsDb.Tests.Models
{
    /// <summary>
    /// Runs against the PostgreSQL database that the test command starts.
    /// </summary>
    [TestClass]
    public class JobEmergencyRepositoryTest
    {
        [TestMethod]
        public void Advert_saved_updated_listed_and_deleted()
        {
            var repository = new JobEmergencyRepository();
            var advert = new Advert
            {
                Id_Emp = 1,
                Location = "Cork",
                Category = "Catering",
                Message = "Waiter tonight",
                PublicationDate = DateTime.Now,
                WorkingDate = new DateTime(2026, 12, 24)
            };

            repository.InsertAdvert(advert);
            Advert stored = repository.GetAdvert(advert.AdvertID);
            // The employer name comes through the join, so the database must already hold employer
            // 1 named Peperoni.
            Assert.AreEqual("Peperoni", stored.Employer.CompanyName);
            Assert.AreEqual("Waiter tonight", stored.Message);

            advert.Message = "Two waiters tonight";
            advert.WorkingDate = new DateTime(2026, 12, 31);
            // Only Message and WorkingDate changed, and the re-read checks that both were stored.
            repository.UpdateAdvert(advert);
            stored = repository.GetAdvert(advert.AdvertID);
            Assert.AreEqual("Two waiters tonight", stored.Message);
            Assert.AreEqual(new DateTime(2026, 12, 31), stored.WorkingDate);

            // Published now, it is the newest of both lists.
            Assert.AreEqual(advert.AdvertID, repository.GetEmployerAdverts(1).First().AdvertID);
            // This holds only if no row in the database has a later PublicationDate than now.
            Assert.AreEqual(advert.AdvertID, repository.GetAdverts().First().AdvertID);

            repository.DeleteAdvert(advert.AdvertID);
            // After deletion the lookup finds no row and returns null.
            Assert.IsNull(repository.GetAdvert(advert.AdvertID));
        }
    }
}
