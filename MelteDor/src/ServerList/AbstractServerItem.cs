namespace MelteDor.ServerList
{
    abstract class AbstractServerItem
    {   
        /// <summary>
        /// Leaves Name null until a value is assigned.
        /// </summary>
        public AbstractServerItem()
        { }

        public AbstractServerItem(string name)
        {
            Name = name;
        }

        string m_name;
        public string Name
        {
            get { return m_name; }
            // Stores any value as given, including null or empty, with no checks.
            set { m_name = value; }
        }
    }
}
