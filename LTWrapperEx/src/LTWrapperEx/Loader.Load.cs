using VectorData.Wrappers;

namespace LTWrapperEx
{
    public unsafe partial class Loader
    {
        /// <summary>
        /// Loads a vector file into LayerList. Returns VectorEngine.SUCCESS or the engine's error
        /// code; the LEADTOOLS stand-in (stubs/LeadTools) stays locked, so no file loads and the
        /// layer list stays empty.
        /// </summary>
        public int Load(string file)
        {
            m_file = file;

            return VectorEngine.LoadFile(file);
        }

        /// <summary>
        /// The stand-in's objects carry no drawing data, so none parses into a wrapper.
        /// </summary>
        ExWrapper ParseVectorObject(_VECTORHANDLE* pVector, _VECTOROBJECT* pObject)
        {
            return null;
        }
    }
}
