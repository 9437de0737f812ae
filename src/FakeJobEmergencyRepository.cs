/*
 * Stands in for the database repository in tests, keeping adverts in an in-memory list and
 * answering the same interface with LINQ over it. The list is static and each constructor call
 * replaces it, so creating an instance resets the data for every user of the class. Reads return
 * the stored objects themselves, so updates are made in place and show up in objects that callers
 * already hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DeleteUpdateItemsDb.Models;

namespace DeleteUpdateItemsDb.Tests
{
    /// <summary>
    /// The repository of the tests: four adverts in a list, two of them employer 1's, made anew by each instance.
    /// </summary>
    public class FakeJobEmergencyRepository : IJobEmergencyRepository
    {
        public static List<Advert> advertFakeTable;

        public FakeJobEmergencyRepository()
        {
            var peperoni = new Employer { Id_Emp = 1, CompanyName = "Peperoni" };
            var bakery = new Employer { Id_Emp = 2, CompanyName = "Bakery" };
            advertFakeTable = new List<Advert>
            {
                new Advert { AdvertID = 0, Id_Emp = 1, Employer = peperoni, Message = "Waiter", PublicationDate = new DateTime(2014, 4, 1) },
                new Advert { AdvertID = 1, Id_Emp = 2, Employer = bakery, Message = "Baker", PublicationDate = new DateTime(2014, 4, 3) },
                new Advert { AdvertID = 2, Id_Emp = 1, Employer = peperoni, Message = "Cook", PublicationDate = new DateTime(2014, 4, 2) },
                new Advert { AdvertID = 3, Id_Emp = 2, Employer = bakery, Message = "Driver", PublicationDate = new DateTime(2014, 4, 4) }
            };
        }

        public IEnumerable<Advert> GetAdverts()
        {
            // Lazy: the sort runs when the result is enumerated, so later changes to the list
            // show. The order here is ids 3, 1, 2, 0.
            return advertFakeTable.OrderByDescending(adv => adv.PublicationDate);
        }

        public IEnumerable<Advert> GetEmployerAdverts(int idEmp)
        {
            // Filters after sorting, so employer 1 gets ids 2 then 0.
            return GetAdverts().Where(adv => adv.Id_Emp == idEmp);
        }

        public Advert GetAdvert(int advertId)
        {
            return advertFakeTable.FirstOrDefault(adv => adv.AdvertID == advertId);
        }

        public void InsertAdvert(Advert advert)
        {
            advertFakeTable.Add(advert);
        }

        public void UpdateAdvert(Advert advert)
        {
            Advert stored = GetAdvert(advert.AdvertID);
            stored.Location = advert.Location;
            stored.Category = advert.Category;
            stored.Message = advert.Message;
            stored.WorkingDate = advert.WorkingDate;
        }

        public void DeleteAdvert(int advertId)
        {
            // An unknown id gives Remove(null), which removes nothing.
            advertFakeTable.Remove(GetAdvert(advertId));
        }
    }
}
