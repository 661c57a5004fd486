/*
 * Empty abstract base whose protected constructor only lets subclasses create instances.
 */
namespace DataProvider
{
    public abstract class AbstractDbManager
    {
        protected AbstractDbManager()
        {            
        }
    }
}
