/*
 * Declares an empty XmlTextReader subclass with only a parameterless constructor.
 */
using System.Xml;

namespace WfsClient.WFS
{
    class WfsXmlReader : XmlTextReader
    {
       

         public WfsXmlReader()
        {
               
        }

    }
}
