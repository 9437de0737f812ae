/*
 * Tests the searchers controller against a fake advert repository. Details for an existing id must
 * return the same advert that the fake's static table holds, the latest-posts list must hold four
 * adverts, and an unknown id must give a 404 status. Each test builds its own controller over a
 * new fake repository.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Linq;
using DeleteUpdateItemsDb.Controllers;
using System.Web.Mvc;
using DeleteUpdateItemsDb.Models;

namespace DeleteUpdateItemsDb.Tests.Controllers
{
    [TestClass]
    public class SearchersControllerTest
    {
        // ------ Unit test the http entry is correct ------
        [TestMethod]
        public void Show_advert_details_normal_user()
        {
            // Arrange
            SearchersController controller = new SearchersController(new FakeJobEmergencyRepository());

            // Act
            ViewResult ObjectObtainedFromDb = (ViewResult)controller.DetailsSearchers(3);
            // The explicit casts throw if the action returns anything but a view with an Advert
            // model, so the test fails before reaching the assertion.
            Advert obtainedData = (Advert)ObjectObtainedFromDb.Model;

            // Assert
            Assert.AreEqual(obtainedData, FakeJobEmergencyRepository.advertFakeTable.FirstOrDefault(adv => adv.AdvertID == 3));
        }
        // ------ Unit test to get last published adverts ------
        [TestMethod]
        public void List_last_posts()
        {
            SearchersController controller = new SearchersController(new FakeJobEmergencyRepository());

            ViewResult ObjectObtainedFromDb = (ViewResult)controller.ListLastPosts();
            IEnumerable<Advert> obtainedLastAdverts = (IEnumerable<Advert>)ObjectObtainedFromDb.Model;

            // Assert
            Assert.AreEqual(4, obtainedLastAdverts.Count()); // User has four last published adverts
        }
        // ------ Unit test for an advert that doesn't exist ------
        [TestMethod]
        public void DetailsSearchers_NonExistingAdd_ReturnsHttp404()
        {
            SearchersController controller = new SearchersController(new FakeJobEmergencyRepository());

            // Id 9 is not expected in the fake table. If the action renders a view instead, the as
            // cast gives null and the not-null check fails.
            HttpStatusCodeResult result = controller.DetailsSearchers(9) as HttpStatusCodeResult;

            Assert.IsNotNull(result);
            Assert.AreEqual(404, result.StatusCode);
        }
    }
}
