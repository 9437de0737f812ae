/*
 * Checks that ListMyLastPosts, run against a fake repository instead of a database, renders a view
 * whose model is a sequence of exactly one advert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using DeleteUpdateItemsDb.Controllers;
using DeleteUpdateItemsDb.Models;
using System.Web.Mvc;
using System.Net.Http;
using System.Web;

namespace DeleteUpdateItemsDb.Tests.Controllers
{
    [TestClass]
    public class ListUpdDelControllerTest
    {
        [TestMethod]
        public void List_employer_last_posts()
        {
            // Arrange



            ListUpdDelController controller = new ListUpdDelController(new FakeJobEmergencyRepository());

            // Act
            ViewResult result = (ViewResult)controller.ListMyLastPosts();

          // Assert
            var adverts = (IEnumerable<Advert>)result.Model;
            // Both casts above throw and fail the test if the action returns another result type
            // or model type.
            Assert.AreEqual(1, adverts.Count());
        }
    }
}
