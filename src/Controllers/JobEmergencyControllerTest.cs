using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Collections.Generic;
using System.Linq;
using DeleteUpdateItemsDb.Controllers;
using System.Web.Mvc;
using DeleteUpdateItemsDb.Models;

namespace DeleteUpdateItemsDb.Tests.Controllers
{
    /// <summary>
    /// Tests share FakeJobEmergencyRepository.advertFakeTable, a static table, so edits, inserts
    /// and removals made by one test remain visible to later tests in the same run unless the fake
    /// resets it.
    /// </summary>
    [TestClass]
    public class JobEmergencyControllerTest
    {
        // ------ Unit test for getting announcements published by current employer ------
        [TestMethod]
        public void List_employer_last_posts()
        {
            // Arrange
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());

            // Act
            ViewResult ObjectObtainedFromDb = (ViewResult)controller.ListMyLastPosts();
            // The hard cast throws InvalidCastException rather than failing an assertion if the
            // model is not a sequence of adverts.
            IEnumerable<Advert> obtainedData = (IEnumerable<Advert>)ObjectObtainedFromDb.Model;

            // Assert
            Assert.AreEqual(2, obtainedData.Count()); // Emp 1 has published two adverts
        }

        // ------ Unit test for getting the details of an advert ------
        [TestMethod]
        public void Show_advert_details()
        {
            // Arrange
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());

            // Act
            ViewResult ObjectObtainedFromDb = (ViewResult)controller.Details(1);
            // Equality here is by reference unless Advert overrides Equals, so the view model must
            // be the very object held in the fake table.
            Advert obtainedData = (Advert)ObjectObtainedFromDb.Model;
            // Assert
            Assert.AreEqual(obtainedData, FakeJobEmergencyRepository.advertFakeTable.FirstOrDefault(adv => adv.AdvertID == 1));
        }

        // ------ Unit test for creating an advert and saving it ------ 
        [TestMethod]
        public void Create_new_add()
        {
            // The new advert uses AdvertID 5, which the other tests assume is absent at the start;
            // running this test first would change counts seen by later list tests.
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());

            Advert addNew = new Advert
            {
                Id_Emp = 1,
                Employer = new Employer
                    {
                        Id_Emp = 1,
                        CompanyAddress = "12 Sample Street, Dublin 9",
                        CompanyCounty = "Dublin",
                        CompanyName = "Peperoni",
                        CompanyEmail = "jobs@company.example",
                        CompanyPhone = "0830000000"
                    
                    },
                AdvertID = 5,
                Location = "Dublin",
                Category = "IT",
                Message = "Internships offered",
                PublicationDate = new DateTime(2014, 4, 29, 12, 55, 45),
                WorkingDate = new DateTime(2014, 8, 1)
                
            };

            // Act
            ActionResult result = controller.Create(addNew);

            // Assert
            Assert.IsNotNull(FakeJobEmergencyRepository.advertFakeTable.FirstOrDefault(adv => adv.AdvertID == 5));
            // The stored object must be the same instance passed in, since Advert equality is
            // compared directly.
            Assert.AreEqual(addNew, FakeJobEmergencyRepository.advertFakeTable.FirstOrDefault(adv => adv.AdvertID == 5));

        }
        // ------ Unit test for rendering the creation view ------ 
        [TestMethod]
        public void Create_render_view()
        {
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());

            // The "as" cast yields null for any other result type, which the next assertion then
            // rejects.
            ViewResult result = controller.Create() as ViewResult;

            Assert.IsNotNull(result);

        }

        // ------ Unit tests for editing an advert ------ 

        // Test to confirm that it redirects to the edition view from the Details view
        [TestMethod]
        public void Edit_render_view()
        {
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());
            // Edit takes an EditReturn wrapper holding the id rather than a bare id.
            EditReturn editReturn = new EditReturn
            {
                Id = 1
            };
            // Id 1 must exist in the fake table, otherwise the controller's 404 result would make
            // this cast throw.
            ViewResult result = (ViewResult)controller.Edit(editReturn);
            Advert obtainedData = (Advert)result.Model;
            Assert.AreEqual(obtainedData, FakeJobEmergencyRepository.advertFakeTable.FirstOrDefault(adv => adv.AdvertID == 1));
            // Confirmes that im editing the expected entry.
        }

        // Test to check if the view is modified when sent to the database
        // and the operations are succesfull, throwing redirection (302)
        [TestMethod]
        public void Edit_modify_entry()
        {
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());

            // This fetches the stored instance itself, so setting Message changes the fake table
            // before the controller is called.
            Advert obtainedValue = FakeJobEmergencyRepository.advertFakeTable.FirstOrDefault(adv => adv.AdvertID == 1);

            obtainedValue.Message = "Modified";
            // Because the table entry was already changed in place, this check holds even if Edit
            // does not copy the value.
            String messageSnapshot = obtainedValue.Message;

            // Act
            RedirectToRouteResult result = controller.Edit(obtainedValue) as RedirectToRouteResult;

            // Assert
            Assert.IsNotNull(result);
            // The message stays "Modified" in the shared table for any later test that reads
            // advert 1.
            Assert.AreEqual(FakeJobEmergencyRepository.advertFakeTable.FirstOrDefault(adv => adv.AdvertID == 1).Message, messageSnapshot);
        }

        // ------ Unit tests for deleting an advert ------ 
        // Attempt to render a details view and finding deletion button
        [TestMethod]
        public void Delete_render_view()
        {
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());

            // Delete with a known id renders the confirmation view rather than removing anything.
            ViewResult result = (ViewResult)controller.Delete(1);
            Advert obtainedData = (Advert)result.Model;
            Assert.AreEqual(obtainedData, FakeJobEmergencyRepository.advertFakeTable.FirstOrDefault(adv => adv.AdvertID == 1));
        }
        // After clicking deletion button it throws the Delete method which calls the DeleteConfirmed
        // if it gets back succesfull, it throws redirection, which is a cod 302. That is tested here.
        [TestMethod]
        public void DeleteConfirmed()
        {
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());
            // This takes the first row by position, not by AdvertID; it is captured before the
            // call so it can be looked up afterwards.
            Advert expectedEntryRemoved = FakeJobEmergencyRepository.advertFakeTable.ElementAtOrDefault(0);  // To prove that is removed
            // Act
            RedirectToRouteResult result = controller.DeleteConfirmed(0) as RedirectToRouteResult;
            
            // Assert
            Assert.IsNotNull(result);
            // DeleteConfirmed receives 0, so the test expects that id to select the first row;
            // this depends on how the fake resolves ids.
            Assert.AreEqual(FakeJobEmergencyRepository.advertFakeTable.Contains(expectedEntryRemoved), false);
        }

        // Confirms that the thank-you view after creating an advert is rendered
        [TestMethod]
        public void ThankYouCreate()
        {
            // These views need no data, so the parameterless constructor is used.
            JobEmergencyController controller = new JobEmergencyController();

            ViewResult result = controller.ThankYouCreate() as ViewResult;

            Assert.IsNotNull(result);
        }
        // Confirms that the thank-you view after deleting an advert is rendered
        [TestMethod]        
        public void ThankYouDelete()
        {
            JobEmergencyController controller = new JobEmergencyController();

            ViewResult result = controller.ThankYouDelete() as ViewResult;

            Assert.IsNotNull(result);
        }
        // Confirms that the thank-you view after updating an advert is rendered
        [TestMethod]
        public void ThankYouUpdate()
        {
            JobEmergencyController controller = new JobEmergencyController();

            ViewResult result = controller.ThankYouUpdate() as ViewResult;

            Assert.IsNotNull(result);
        }
        // An invalid form shows again and saves nothing
        [TestMethod]
        public void Create_and_Edit_invalid_form_show_again()
        {
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());
            controller.ModelState.AddModelError("WorkingDate", "The WorkingDate field is required.");
            Advert invalid = new Advert { AdvertID = 1, Message = "Invalid" };

            Assert.IsInstanceOfType(controller.Create(invalid), typeof(ViewResult));
            Assert.IsInstanceOfType(controller.Edit(invalid), typeof(ViewResult));
            Assert.AreEqual(4, FakeJobEmergencyRepository.advertFakeTable.Count);
            Assert.AreNotEqual("Invalid", FakeJobEmergencyRepository.advertFakeTable.First(adv => adv.AdvertID == 1).Message);
        }
        // Unit test to modify an entry, setting wrong id,
        //throwing 404 error
        [TestMethod]
        public void Edit_NonExistingAdd_ReturnsHttp404()
        {
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());
            // This wrapper is unused.
            EditReturn editReturn = new EditReturn
            {
                Id = 9
            };
            // Act
            HttpStatusCodeResult result = controller.Edit(editReturn) as HttpStatusCodeResult;

            // Assert
            Assert.IsNotNull(result);
            Assert.IsInstanceOfType(result, typeof(HttpStatusCodeResult));
            // Id 9 is assumed to be absent from the fake table, so Edit should answer with status
            // 404.
            Assert.AreEqual(404, result.StatusCode);
        }
        // Unit test to delete an entry, setting wrong id,
        //throwing 404 error
        [TestMethod]
        public void Delete_NonExistingAdd_ReturnsHttp404()
        {
            JobEmergencyController controller = new JobEmergencyController(new FakeJobEmergencyRepository());

            // This object is never passed on; Delete receives the id 9 directly.
            EditReturn editReturn = new EditReturn
            {
                Id = 9
            };
            // Act
            HttpStatusCodeResult result = controller.Delete(9) as HttpStatusCodeResult;

            // Assert
            Assert.IsNotNull(result);
            Assert.IsInstanceOfType(result, typeof(HttpStatusCodeResult));
            // The status code is compared as an int against 404.
            Assert.AreEqual(404, result.StatusCode);
        }

    }
}
