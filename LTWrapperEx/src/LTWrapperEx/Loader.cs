/*
 * Loader turns native vector objects into managed wrappers grouped by layer. The
 * object-enumeration callback parses each native object and adds every non-null result to the
 * current layer. The helpers copy native point and polydraw-type arrays into managed lists. The
 * constructor creates the empty layer list, group map and group item list, and the properties
 * expose format, unit and layers. m_currentLayer must be set before objects are enumerated,
 * because AddToCurrentLayer dereferences it.
 */
using System;
using System.Collections.Generic;
using VectorData;
using VectorData.Wrappers;
using VectorData.Geometry;

namespace LTWrapperEx
{
    public unsafe partial class Loader
    {
        VectorEnumObjectsProcType m_VectorEnumObjectsCallback;
        VectorEnumObjectsProcType m_VectorEnumObjectsInGroupCallback;
        VectorEnumLayersProcType m_VectorEnumLayersCallback;
        VectorEnumGroupsProcType m_VectorEnumGroupsCallback;

        IList<ExLayer> m_layerList;
        IDictionary<int, IList<VectorData.Wrappers.ExWrapper>> m_groups;
        IList<ExWrapper> m_groupItems;

        ValueType m_format;
        ValueType m_unit;
        string m_file;

        ExLayer m_currentLayer;
        bool m_processingGroup;

        int VectorEnumObjectsCallback(_VECTORHANDLE* pVector, _VECTOROBJECT* pObject, void* pUserData)
        {
            ExWrapper wrapper = ParseVectorObject(pVector, pObject);
            if (wrapper != null)
            {
                AddToCurrentLayer(wrapper);
            }

            // Returns 1 for every object, including objects that parse to null and are skipped.
            return 1;
        }

        /// <summary>
        /// Appends to the given list without clearing it: pointCount 3 reads points[0] to points[2]
        /// and adds three coordinates, while zero or a negative count adds nothing.
        /// </summary>
        void ParsePoints(_VECTORPOINT* points, int pointCount, IList<XCoordinate> list)
        {
            int i;
            _VECTORPOINT* point;

            for (i = 0; i < pointCount; i++)
            {
                point = points + i;
                list.Add(new XCoordinate(point->m_X, point->m_Y, point->m_Z));
            }
        }

        /// <summary>
        /// Builds a new list with one type byte per point, so a pointCount of 0 yields an empty
        /// list rather than null.
        /// </summary>
        IList<byte> ParsePolydrawTypes(byte* types, int pointCount)
        {
            int i;
            byte* type;
            IList<byte> list = null;

            list = new List<byte>();
            for (i = 0; i < pointCount; i++)
            {
                type = types + i;
                list.Add(*type);
            }

            return list;
        }


        void AddToCurrentLayer(ExWrapper wrapper)
        {
            m_currentLayer.Objects.Add(wrapper);
        }
        public Loader()
        {
            m_layerList = new List<ExLayer>();
            m_groups = new Dictionary<int, IList<ExWrapper>>();
            m_groupItems = new List<ExWrapper>();
        }


        public ValueType FileFormat
        {
            get
            {
                return m_format;
            }
        }
        public ValueType Unit
        {
            get
            {
                return m_unit;
            }
        }

        public IList<ExLayer> LayerList
        {
            get
            {
                return m_layerList;
            }
        }
    }
}
