using System.Collections.Generic;

namespace DeleteUpdateItemsDb.Models
{
    public interface IJobEmergencyRepository
    {
        // Newest first, by PublicationDate
        IEnumerable<Advert> GetAdverts();
        IEnumerable<Advert> GetEmployerAdverts(int idEmp);
        // With its Employer filled in; null when there is none
        Advert GetAdvert(int advertId);
        void InsertAdvert(Advert advert);
        // Location, Category, Message and WorkingDate of the advert's AdvertID
        void UpdateAdvert(Advert advert);
        void DeleteAdvert(int advertId);
    }
}
