/*
 * A named server entry with a url, stored as an XML Server element.
 */
namespace MelteDor.ServerList
{
    internal class ServerItem : AbstractServerItem
    {
        private string m_url;

        public ServerItem() { }
        public ServerItem(string url, string name)
            : base(name)
        {
            Url = url;
        }

        public string Url
        {
            get { return m_url; }
            set { m_url = value; }
        }
    }
}
