namespace DeleteUpdateItemsDb.Models
{
    /// <summary>
    /// The id of the advert that the edit form is asked for.
    /// </summary>
    public class EditReturn
    {
        public int Id { get; set; }
    }
}
