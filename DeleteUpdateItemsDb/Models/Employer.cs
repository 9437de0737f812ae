/*
 * Holds an employer's company details, which the repository only reads, joined onto each advert it
 * loads.
 */
namespace DeleteUpdateItemsDb.Models
{
    public class Employer
    {
        public int Id_Emp { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyCounty { get; set; }
        public string CompanyEmail { get; set; }
        public string CompanyPhone { get; set; }
    }
}
