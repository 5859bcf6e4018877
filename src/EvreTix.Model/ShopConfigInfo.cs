/*
 * Settings stored in ShopConfig.config; XmlSerializer maps each string property to a child element
 * of the same name.
 */
namespace EvreTix.Model
{
    public class ShopConfigInfo
    {
        public string Start { get; set; }
        public string User { get; set; }
        public string Times { get; set; }
        public string Mnum { get; set; }
        public string Pnum { get; set; }
        public string Snum { get; set; }
        public string Price { get; set; }
        public string Interval { get; set; }
    }
}
