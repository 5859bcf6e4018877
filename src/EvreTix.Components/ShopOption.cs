/*
 * Loads and saves a ShopConfigInfo as XML in ~/Config/ShopConfig.config. The path is resolved when
 * the object is built, so building it needs a live HttpContext. Update overwrites the whole file,
 * and reading a missing file throws.
 */
using System.IO;
using System.Web;
using System.Xml.Serialization;
using EvreTix.Model;

namespace EvreTix.Components
{
    public class ShopOption
    {
        string path = HttpContext.Current.Server.MapPath("~/Config/ShopConfig.config");
        XmlSerializer serializer = new XmlSerializer(typeof(ShopConfigInfo));

        public ShopConfigInfo ShopCoinfig()
        {
            using (FileStream fs = File.OpenRead(path))
            {
                return (ShopConfigInfo)serializer.Deserialize(fs);
            }
        }

        public void Update(ShopConfigInfo info)
        {
            using (FileStream fs = File.Create(path))
            {
                serializer.Serialize(fs, info);
            }
        }
    }
}
