/*
 * Checks that the home controller's Index and About actions each produce a view, creating a new
 * controller per test and asserting only that the result is not null.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Linq;
using DeleteUpdateItemsDb.Controllers;
using System.Web.Mvc;

namespace DeleteUpdateItemsDb.Tests.Controllers
{
    [TestClass]
    public class HomeControllerTest
    {
        /// <summary>
        /// Because of the as cast, any result that is not a ViewResult becomes null and fails the
        /// assertion.
        /// </summary>
        [TestMethod]
        public void Index()
        {
            // Arrange
            HomeController controller = new HomeController();

            // Act
            ViewResult result = controller.Index() as ViewResult;

            // Assert
            Assert.IsNotNull(result);
        }

        [TestMethod]
        public void About()
        {
            // Arrange
            HomeController controller = new HomeController();

            // Act
            ViewResult result = controller.About() as ViewResult;

            // Assert
            Assert.IsNotNull(result);
        }
    }
}
