/*
 * Holds one job advert as the repository reads and writes it; Id_Emp links it to its Employer,
 * which queries fill in from the join.
 */
using System;

namespace DeleteUpdateItemsDb.Models
{
    public class Advert
    {
        public int AdvertID { get; set; }
        public int Id_Emp { get; set; }
        public Employer Employer { get; set; }
        public string Location { get; set; }
        public string Category { get; set; }
        public string Message { get; set; }
        public DateTime PublicationDate { get; set; }
        public DateTime WorkingDate { get; set; }
    }
}
