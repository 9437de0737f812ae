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
        /// This test has no assertion and passes unless Index throws.
        /// </summary>
        [TestMethod]
        public void Index()
        {
            // Arrange
            HomeController controller = new HomeController();

            // Act
            ViewResult result = controller.Index() as ViewResult;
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
