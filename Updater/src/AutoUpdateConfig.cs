/*
 * Fetches an update description over HTTP and fills this object's properties from it. LoadConfig
 * downloads the XML into a temp file through HttpDownloader and hands it to ParseConfig, then
 * deletes the file. ParseConfig reads the attributes of the first Updates/Task element and the
 * text of Updates/Message. A property keeps its earlier value when its element is absent.
 */
using System;
using System.Xml;
using System.IO;


namespace Updater
{
    internal class AutoUpdateConfig
    {
        private Version m_targetVersion;


        public void InitVersion(string version)
        {
            m_targetVersion = new Version(version);
        }


        public Version TargetVersion
        {
            get {
                return m_targetVersion;
            }
        }


        public string Message { get; set; }
        public int FileSizeKb { get; set; }
        public string FileURL { get; set; }
        public string Description { get; set; }
        public string FileName { get; set; }
        public string PostAction { get; set; }

        /// <summary>
        /// Returns an empty string for a missing attribute, never null. A missing "size" or
        /// "target-version" then makes int.Parse or new Version throw.
        /// </summary>
        private string GetAttribute(XmlNode node, string attName)
        {
            XmlAttribute att = node.Attributes[attName];

            if (att == null) {
                return "";
            }

            return att.Value;
        }

        public void LoadConfig(string url)
        {
            HttpDownloader downloader = new HttpDownloader();
            // A size of 0 turns off progress reporting, because ReportProgressInner only reports
            // when the size is above 0.
            string file = downloader.Start(url, 0, "confix.xml");
            
            ParseConfig(file);

            if (File.Exists(file)) {
                File.Delete(file);
            }
        }

        private void ParseConfig(string file)
        {
            XmlDocument xmlConfig = new XmlDocument();
            // With a null resolver, Load does not fetch external DTDs or entities that the
            // downloaded XML names.
            xmlConfig.XmlResolver = null;
            
            xmlConfig.Load(file);

            // Only the first matching Task is read. Any further Task elements are ignored.
            XmlNode node = xmlConfig.SelectSingleNode("//Updates/Task");

            if (node != null) {
                Description = GetAttribute(node, "name");
                FileURL = GetAttribute(node, "url");
                FileName = GetAttribute(node, "file-name");
                InitVersion(GetAttribute(node, "target-version"));
                PostAction = GetAttribute(node, "post-action");
                FileSizeKb = int.Parse(GetAttribute(node, "size"));
            }

            XmlNode nodeMessage = xmlConfig.SelectSingleNode("//Updates/Message");

            if (nodeMessage != null) {
                Message = nodeMessage.InnerText;
            }      
        }
    }
}
