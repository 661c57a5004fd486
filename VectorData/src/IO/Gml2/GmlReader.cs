/*
 * Turns a GML geometry element into the library's geometry objects. Read chooses by the element's
 * local name, so the namespace itself is never checked. Rings and polygons go through ReadRing and
 * ReadPolygon, and every shape ends in ReadCoordinates. That method gathers points from
 * coordinates text, split by ParseCoordinates, or from coord elements. Every number passes through
 * ParseDouble with the invariant culture after the declared decimal sign is replaced by a point.
 */
namespace VectorData.IO.Gml2
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml;
    using VectorData.Geometry;

    /// <summary>
    /// Reads GML 2 geometry elements (namespace http://www.opengis.net/gml): Point, LineString,
    /// LinearRing and Polygon with outerBoundaryIs/innerBoundaryIs. Coordinates come from
    /// gml:coordinates (with its decimal, cs and ts attributes) or from gml:coord elements. Of a
    /// MultiPoint, MultiLineString or MultiPolygon only the first member is read, because the
    /// geometry model has no multi types.
    /// </summary>
    public static class GmlReader
    {
        /// <summary>
        /// Returns null for an element that is not a supported geometry.
        /// </summary>
        public static AbstractGeometry Read(XmlNode node)
        {
            if (node == null)
                return null;

            switch (node.LocalName)
            {
                case "Point":
                    {
                        List<XCoordinate> coords = ReadCoordinates(node);
                        // A Point without coordinates gives null, while the other types below
                        // still return an empty shape.
                        return coords.Count > 0 ? new XPoint(coords[0]) : null;
                    }
                case "LineString":
                    {
                        XLineString line = new XLineString();
                        line.Vertices.AddRange(ReadCoordinates(node));
                        return line;
                    }
                case "LinearRing":
                    return ReadRing(node);
                case "Polygon":
                    return ReadPolygon(node);
                case "MultiPoint":
                case "MultiLineString":
                case "MultiPolygon":
                case "MultiGeometry":
                    {
                        // Each child's first element is taken as the geometry, for example the
                        // Point inside a pointMember. Whitespace and text children have no element
                        // inside and are passed over.
                        foreach (XmlNode member in node.ChildNodes)
                        {
                            XmlElement geometry = FirstElement(member);
                            // The first geometry found is returned as Read gives it, even when
                            // that is null for an unsupported type, so later members are never
                            // tried.
                            if (geometry != null)
                                return Read(geometry);
                        }
                        return null;
                    }
                default:
                    return null;
            }
        }

        private static XPolygon ReadPolygon(XmlNode node)
        {
            XPolygon polygon = new XPolygon();
            foreach (XmlNode boundary in node.ChildNodes)
            {
                if (boundary.NodeType != XmlNodeType.Element)
                    continue;
                // The first element inside the boundary is read as a ring without checking its
                // name.
                XmlElement ring = FirstElement(boundary);
                if (ring == null)
                    continue;
                // A second outerBoundaryIs replaces the first, and boundary elements with other
                // names are ignored.
                if (boundary.LocalName == "outerBoundaryIs")
                    polygon.ExteriorRing = ReadRing(ring);
                else if (boundary.LocalName == "innerBoundaryIs")
                    polygon.InteriorRings.Add(ReadRing(ring));
            }
            return polygon;
        }

        private static XLineRing ReadRing(XmlNode node)
        {
            XLineRing ring = new XLineRing();
            // Vertices are taken as listed, and a ring is not checked for being closed.
            ring.Vertices.AddRange(ReadCoordinates(node));
            return ring;
        }

        private static XmlElement FirstElement(XmlNode node)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element)
                    return (XmlElement)child;
            }
            return null;
        }

        /// <summary>
        /// Reads the gml:coordinates or gml:coord children of a geometry element.
        /// </summary>
        private static List<XCoordinate> ReadCoordinates(XmlNode node)
        {
            List<XCoordinate> list = new List<XCoordinate>();
            // Points from coordinates and coord children are appended in document order, so both
            // forms may be mixed.
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element)
                    continue;
                if (child.LocalName == "coordinates")
                {
                    list.AddRange(ParseCoordinates((XmlElement)child));
                }
                else if (child.LocalName == "coord")
                {
                    XCoordinate c = new XCoordinate();
                    // Axes are matched by local name, and a coord element always uses a point as
                    // its decimal sign.
                    foreach (XmlNode axis in child.ChildNodes)
                    {
                        if (axis.LocalName == "X")
                            c.X = ParseDouble(axis.InnerText, ".");
                        else if (axis.LocalName == "Y")
                            c.Y = ParseDouble(axis.InnerText, ".");
                        else if (axis.LocalName == "Z")
                            c.Z = ParseDouble(axis.InnerText, ".");
                    }
                    list.Add(c);
                }
            }
            return list;
        }

        /// <summary>
        /// "x,y x,y" by default; decimal, cs (coordinate separator) and ts (tuple separator)
        /// attributes override the separators.
        /// </summary>
        private static IEnumerable<XCoordinate> ParseCoordinates(XmlElement element)
        {
            // For example, decimal ",", cs ";" and the default ts turn "1,5;2,5 3;4" into the
            // tuples "1,5;2,5" and "3;4", giving (1.5, 2.5) and (3, 4).
            string dec = element.HasAttribute("decimal") ? element.GetAttribute("decimal") : ".";
            string cs = element.HasAttribute("cs") ? element.GetAttribute("cs") : ",";
            string ts = element.HasAttribute("ts") ? element.GetAttribute("ts") : " ";

            string text = element.InnerText.Trim();
            // Line breaks and tabs count as tuple separators when the separator is white space.
            string[] tuples = string.IsNullOrWhiteSpace(ts)
                ? text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                : text.Split(new[] { ts }, StringSplitOptions.RemoveEmptyEntries);

            List<XCoordinate> list = new List<XCoordinate>();
            foreach (string tuple in tuples)
            {
                string[] values = tuple.Trim().Split(new[] { cs }, StringSplitOptions.RemoveEmptyEntries);
                // A tuple with fewer than two values is dropped without an error.
                if (values.Length < 2)
                    continue;
                XCoordinate c = new XCoordinate(ParseDouble(values[0], dec), ParseDouble(values[1], dec));
                // A third value becomes Z; any values after it are ignored.
                if (values.Length > 2)
                    c.Z = ParseDouble(values[2], dec);
                list.Add(c);
            }
            return list;
        }

        private static double ParseDouble(string value, string dec)
        {
            string text = value.Trim();
            if (dec != ".")
                text = text.Replace(dec, ".");
            // The Float style accepts a sign, an exponent and surrounding white space, but no
            // group separators. Text that does not parse throws FormatException, which leaves Read
            // without a result.
            return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
