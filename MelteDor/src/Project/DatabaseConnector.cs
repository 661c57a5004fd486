/*
 * Pairs a database path with an obec value given at construction. Both stay changeable through
 * their properties, and no check or file access happens here.
 */
namespace MelteDor.Project
{
    class DatabaseConnector
    {
        string m_path;
        string m_obec;

        public DatabaseConnector(string path, string obec)
        {
            m_path = path;
            m_obec = obec;
        }

        public string Path
        {
            get { return m_path; }
            set { m_path = value; }
        }

        public string Obec
        {
            get { return m_obec; }
            set { m_obec = value; }
        }
    }
}
