using JalvaVan.Enums;

namespace JalvaVan.Models.Map
{
    /// <summary>
    /// A point to show on a map; Tag links a pin back to its list row.
    /// </summary>
    public class MapItem
    {
        public string Name { get; set; }
        public string Subtitle { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public TypeMapItem Type { get; set; }
        public string Color { get; set; }
        public int Tag { get; set; }
    }
}
