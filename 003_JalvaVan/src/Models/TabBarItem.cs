/*
 * A tab bar entry: an integer Tag and an Image string.
 */
namespace JalvaVan.Models
{
    public class TabBarItem
    {
        public int Tag { get; set; }
        public string Image { get; set; }
    }
}
