using System.Web;
using System.Web.Caching;

using System.Web.Mvc;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace DeleteUpdateItemsDb.Tests
{
    [TestClass]
    public class UnitTest1
    {
        /// <summary>
        /// Has no body, so it always passes and checks nothing.
        /// </summary>
        [TestMethod]
        public void TestMethod1()
        {
        }
    }
}
