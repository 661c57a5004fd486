
/*
 * Declares an empty class whose only member is a constructor that does nothing.
 */
namespace MelteDor.MapLayer
{
    class TiffLayer
    {
        public TiffLayer()
        {

        }
    }
}
