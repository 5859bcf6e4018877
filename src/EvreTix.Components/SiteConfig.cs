/*
 * Exposes the UploadDir appSettings value; it is null when the key is absent.
 */
using System.Configuration;

namespace EvreTix.Components
{
    public class SiteConfig
    {
        public class SiteOption
        {
            //网站上传路径
            public static string UploadDir
            {
                get { return ConfigurationManager.AppSettings["UploadDir"]; }
            }
        }
    }
}
