/*
 * Exposes the SiteName appSetting of the configuration, and SiteName is null when that key is
 * absent.
 */
using System.Configuration;

namespace ZoomLa.Components
{
    public static class SiteConfig
    {
        public static class SiteInfo
        {
            public static string SiteName
            {
                get { return ConfigurationManager.AppSettings["SiteName"]; }
            }
        }
    }
}
