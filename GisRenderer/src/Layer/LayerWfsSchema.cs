/*
 * Turns an XML Schema that describes a feature type into attribute columns on a
 * FeatureMemoryProvider and a list of GML geometry type names. InitDescribeFeatureType reads and
 * compiles the schema, then walks the elements of each complex type that extends
 * AbstractFeatureType. Simple-typed elements become columns through one of the two AddColumn
 * overloads. GML-typed elements add names to the caller's list, and GetGeometryGmlTypes searches
 * complex property types for them. The two validation handlers only print messages and record, in
 * a shared flag, warnings raised by a GML import.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Xml;
using System.Xml.XPath;


using System.Xml.Schema;
using VectorData.Geometry;

using log4net;

namespace GisRenderer.Layer
{
    public class LayerWfsSchema
    {
        /// <summary>
        /// Set by either handler when a warning comes from an import of the GML namespace. It
        /// starts false, and nothing in this class resets it.
        /// </summary>
        private bool m_missingOpenGisGml;
        public LayerWfsSchema()
        {
        }

        /// <summary>
        /// Adds columns to the provider and appends geometry names to geometryGmlTypes in schema
        /// order, keeping any entries the list already has. If XmlSchema.Read yields no schema, the
        /// method returns without touching either.
        /// </summary>
        public void InitDescribeFeatureType(byte[] schemaData, DataProvider.Providers.FeatureMemoryProvider provider, List<string> geometryGmlTypes)
        {
            XmlSchemaSet c = new XmlSchemaSet();
            ValidationEventHandler handler = new ValidationEventHandler(this.ValidationEventHandler);
            using (Stream str = new MemoryStream(schemaData))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are skipped and the reader has no resolver, so reading uses only the
                // supplied bytes.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                XmlSchema schema;
                using (XmlReader reader = XmlReader.Create(str, settings))
                {
                    schema = XmlSchema.Read(reader, handler);
                }
                if (schema == null)
                {
                    return;
                }
                c = new XmlSchemaSet();
                c.Add(schema);
                c.CompilationSettings = new XmlSchemaCompilationSettings();
                c.ValidationEventHandler += new ValidationEventHandler(this.set_ValidationEventHandler);
                // Compilation fills ElementSchemaType on each element, and the checks below depend
                // on that; a null type there counts as unresolved. With a handler attached,
                // compile problems go to set_ValidationEventHandler instead of being thrown.
                c.Compile();
                // Only top-level complex types are inspected, and only those with complex content
                // extending a base whose local name is AbstractFeatureType; the base's namespace
                // is not checked. Within them, only named elements placed directly in the
                // extension's sequence are considered.
                foreach (XmlSchemaObject xobj in schema.Items)
                {
                    if (xobj is XmlSchemaComplexType)
                    {
                        XmlSchemaComplexType xct = xobj as XmlSchemaComplexType;
                        if (xct.ContentModel != null)
                        {
                            XmlSchemaComplexContentExtension ex = xct.ContentModel.Content as XmlSchemaComplexContentExtension;
                            if (ex != null && ex.BaseTypeName.Name == "AbstractFeatureType")
                            {
                                XmlSchemaSequence seq = ex.Particle as XmlSchemaSequence;
                                if (seq != null)
                                {
                                    foreach (XmlSchemaObject xo in seq.Items)
                                    {
                                        if (xo is XmlSchemaElement)
                                        {
                                            XmlSchemaElement el = xo as XmlSchemaElement;
                                            if (!string.IsNullOrEmpty(el.Name))
                                            {
                                                // Without a compiled type, the declared type name
                                                // alone decides. A type in the GML namespace becomes
                                                // a geometry name; any other becomes a column typed
                                                // from the name's local part.
                                                if (el.ElementSchemaType == null)
                                                {
                                                    // the element references an element in a different schema.
                                                    if (el.SchemaTypeName != null)
                                                    {
                                                        if (el.SchemaTypeName.Namespace == "http://www.opengis.net/gml")
                                                        {
                                                            geometryGmlTypes.Add(el.SchemaTypeName.Name);
                                                        }
                                                        else
                                                        {
                                                            AddColumn(el.Name, el.SchemaTypeName, provider);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Elements whose type reports XmlTypeCode.None are
                                                    // treated as geometry properties and searched for
                                                    // GML names. Any other type code becomes a column.
                                                    if (el.ElementSchemaType.TypeCode != XmlTypeCode.None)
                                                    {
                                                        AddColumn(el, provider);
                                                    }
                                                    else
                                                    {
                                                        geometryGmlTypes.AddRange(GetGeometryGmlTypes(el));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Maps an XSD type by its local name only, case-insensitively and without checking its
        /// namespace. Strings get width 250 and numeric types width 0. Any unrecognised name falls
        /// back to a 250-wide string column, and an empty column name adds nothing. For example,
        /// xs:integer adds an int column and xs:dateTime a string column.
        /// </summary>
        private void AddColumn(string columnName, XmlQualifiedName el, DataProvider.Providers.FeatureMemoryProvider provider)
        {
            if (string.IsNullOrEmpty(columnName))
            {
                return;
            }
            if (el.Name.Equals("string", StringComparison.OrdinalIgnoreCase))
            {
                provider.AddColumn(columnName, typeof(string), 250);
                return;
            }
            if (el.Name.Equals("double", StringComparison.OrdinalIgnoreCase) ||
                el.Name.Equals("decimal", StringComparison.OrdinalIgnoreCase))
            {
                provider.AddColumn(columnName, typeof(double), 0);
                return;
            }
            if (el.Name.Equals("float", StringComparison.OrdinalIgnoreCase))
            {
                provider.AddColumn(columnName, typeof(float), 0);
                return;
            }
            if (el.Name.Equals("int", StringComparison.OrdinalIgnoreCase) ||
                el.Name.Equals("integer", StringComparison.OrdinalIgnoreCase) ||
                el.Name.Equals("uint", StringComparison.OrdinalIgnoreCase))
            {
                provider.AddColumn(columnName, typeof(int), 0);
                return;
            }
            if (el.Name.Equals("long", StringComparison.OrdinalIgnoreCase) || el.Name.Equals("ulong", StringComparison.OrdinalIgnoreCase))
            {
                provider.AddColumn(columnName, typeof(long), 0);
                return;
            }
            if (el.Name.Equals("short", StringComparison.OrdinalIgnoreCase) || el.Name.Equals("ushort", StringComparison.OrdinalIgnoreCase))
            {
                provider.AddColumn(columnName, typeof(short), 0);
                return;
            }
            if (el.Name.Equals("byte", StringComparison.OrdinalIgnoreCase) || el.Name.Equals("ubyte", StringComparison.OrdinalIgnoreCase))
            {
                provider.AddColumn(columnName, typeof(short), 0);
                return;
            }
            provider.AddColumn(columnName, typeof(string), 250);
        }
        /// <summary>
        /// Keyed on the compiled TypeCode, which also covers the positive and negative integer
        /// types. A string column takes its width from GetMaxLength when that is above 0, otherwise
        /// 250; for example, maxLength 40 gives width 40. Type codes with no branch, such as
        /// Boolean or DateTime, become 250-wide string columns.
        /// </summary>
        private void AddColumn(XmlSchemaElement el, DataProvider.Providers.FeatureMemoryProvider provider)
        {
            if (el.ElementSchemaType.TypeCode == XmlTypeCode.String)
            {
                int length = GetMaxLength(el);
                provider.AddColumn(el.Name, typeof(string), length <= 0 ? 250 : length);
                return;
            }
            if (el.ElementSchemaType.TypeCode == XmlTypeCode.Int ||
                el.ElementSchemaType.TypeCode == XmlTypeCode.Integer ||
                el.ElementSchemaType.TypeCode == XmlTypeCode.UnsignedInt ||
                el.ElementSchemaType.TypeCode == XmlTypeCode.PositiveInteger ||
                el.ElementSchemaType.TypeCode == XmlTypeCode.NegativeInteger)
            {
                provider.AddColumn(el.Name, typeof(int), 0);
                return;
            }
            if (el.ElementSchemaType.TypeCode == XmlTypeCode.Long || el.ElementSchemaType.TypeCode == XmlTypeCode.UnsignedLong)
            {
                provider.AddColumn(el.Name, typeof(long), 0);
                return;
            }
            if (el.ElementSchemaType.TypeCode == XmlTypeCode.Short || el.ElementSchemaType.TypeCode == XmlTypeCode.UnsignedShort)
            {
                provider.AddColumn(el.Name, typeof(short), 0);
                return;
            }
            if (el.ElementSchemaType.TypeCode == XmlTypeCode.Byte || el.ElementSchemaType.TypeCode == XmlTypeCode.UnsignedByte)
            {
                provider.AddColumn(el.Name, typeof(short), 0);
                return;
            }
            if (el.ElementSchemaType.TypeCode == XmlTypeCode.Double || el.ElementSchemaType.TypeCode == XmlTypeCode.Decimal)
            {
                provider.AddColumn(el.Name, typeof(double), 0);
                return;
            }
            if (el.ElementSchemaType.TypeCode == XmlTypeCode.Float)
            {
                provider.AddColumn(el.Name, typeof(float), 0);
                return;
            }
            provider.AddColumn(el.Name, typeof(string), 250);
        }
        /// <summary>
        /// Collects GML geometry names for one element. It returns the element's own name if the
        /// element is in the GML namespace, otherwise its complex type's name if that type is in
        /// the GML namespace. Failing both, it collects every GML element listed in choices placed
        /// directly in the type's content sequence. For example, a sequence holding a choice of
        /// gml:Point and gml:Polygon yields Point and Polygon. Elements that sit in the sequence
        /// outside a choice are not collected, and content that is not a sequence yields an empty
        /// list.
        /// </summary>
        private List<string> GetGeometryGmlTypes(XmlSchemaElement el)
        {
            List<string> gmls = new List<string>();
            if (el.QualifiedName.Namespace == "http://www.opengis.net/gml")
            {
                gmls.Add(el.QualifiedName.Name);
                return gmls;
            }
            XmlSchemaComplexType xt = el.ElementType as XmlSchemaComplexType;
            if (xt.QualifiedName.Namespace == "http://www.opengis.net/gml")
            {
                gmls.Add(xt.QualifiedName.Name);
                return gmls;
            }
            XmlSchemaSequence seq = xt.ContentTypeParticle as XmlSchemaSequence;
            if (seq == null)
            {
                return gmls;
            }
            foreach (XmlSchemaObject xs in seq.Items)
            {
                XmlSchemaChoice items = xs as XmlSchemaChoice;
                if (items != null)
                {
                    foreach (XmlSchemaObject item in items.Items)
                    {
                        XmlSchemaElement elm = item as XmlSchemaElement;
                        // Choice members that are not elements or lie outside the GML namespace are skipped.
                        if (elm != null && elm.QualifiedName.Namespace == "http://www.opengis.net/gml")
                        {
                            gmls.Add(elm.QualifiedName.Name);
                        }
                    }
                }
            }
            return gmls;
        }

        /// <summary>
        /// Возвращает максимальную длину строки в xml описании элемента
        /// </summary>
        /// <param name="el"></param>
        /// <returns></returns>
        private int GetMaxLength(XmlSchemaElement el)
        {
            // Reads maxLength only from a restriction written directly on the element's own simple
            // type; facets from a named base type are not consulted. If several maxLength facets
            // appear, the last one wins. An unparsable value sets the result to 0, which AddColumn
            // then replaces with 250.
            int res = 0;
            if (el.ElementSchemaType.TypeCode == XmlTypeCode.String)
            {
                XmlSchemaSimpleType sst = el.ElementType as XmlSchemaSimpleType;
                if (sst != null)
                {
                    XmlSchemaSimpleTypeRestriction x = sst.Content as XmlSchemaSimpleTypeRestriction;
                    if (x != null)
                    {
                        foreach (object o in x.Facets)
                        {
                            if (o is XmlSchemaMaxLengthFacet)
                            {
                                int.TryParse((o as XmlSchemaMaxLengthFacet).Value, out res);
                            }
                        }
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Handles events raised while compiling the schema set. Errors and warnings are printed to
        /// the console and compilation continues. A warning whose source is an import of the GML
        /// namespace also sets the flag.
        /// </summary>
        private void set_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            switch (e.Severity)
            {
                case XmlSeverityType.Error:
                    Console.WriteLine("Error: {0}", e.Message);
                    return;

                case XmlSeverityType.Warning:
                    Console.WriteLine("Warning {0}", e.Message);
                    if (e.Exception.SourceSchemaObject is XmlSchemaImport)
                    {
                        XmlSchemaImport si = e.Exception.SourceSchemaObject as XmlSchemaImport;
                        if (si.Namespace == "http://www.opengis.net/gml")
                        {
                            m_missingOpenGisGml = true;
                        }
                    }
                    return;
            }
        }
        /// <summary>
        /// Receives the events from XmlSchema.Read and treats them the same way as the compile-time
        /// handler does.
        /// </summary>
        private void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            switch (e.Severity)
            {
                case XmlSeverityType.Error:
                    Console.WriteLine("Error: {0}", e.Message);
                    return;

                case XmlSeverityType.Warning:
                    Console.WriteLine("Warning {0}", e.Message);
                    if (e.Exception.SourceSchemaObject is XmlSchemaImport)
                    {
                        XmlSchemaImport si = e.Exception.SourceSchemaObject as XmlSchemaImport;
                        if (si.Namespace == "http://www.opengis.net/gml")
                        {
                            m_missingOpenGisGml = true;
                        }
                    }
                    return;
            }
        }
    }
}
