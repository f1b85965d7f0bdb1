/*
 * Holds a Medicare item number, its description and whether it is marked as a favourite.
 */
namespace Talmevik.Core.Dal
{
    public class PracnetMedicareItemView
    {
        public string ItemNum { get; set;}
        public string Description { get; set; }
        public bool FavoriteItem { get; set; }

        public PracnetMedicareItemView() { }
    }
}
