/*
 * Static accessors for appSettings keys in the application configuration file. Each read goes to
 * ConfigurationManager again and gets null when the key is missing.
 */
using System.Configuration;

namespace Updater
{
    class Config
    {
        public static string ExtraParams
        {
            get {
                return ConfigurationManager.AppSettings.Get("ExtraHttpParameters");
            }
        }


        public static string ParentApplication
        {
            get {
                return ConfigurationManager.AppSettings.Get("ParentApplication");
            }
        }

        public static string ParentCodeApplication
        {
            get
            {
                return ConfigurationManager.AppSettings.Get("ParentCodeApplication");
            }
        }


        /// <summary>
        /// Address of the update description XML that LoadConfig takes as its url.
        /// </summary>
        public static string ConfigUrl
        {
            get {
                return ConfigurationManager.AppSettings.Get("ConfigUrl");
            }
        }
    }
}
