namespace ShapeFile.Indexing
{
    /// <summary>
    /// A compilation of settings for optimal creation of Quad trees.
    /// </summary>
    public struct Heuristic
    {
        /// <summary>
        /// The maximal depth the quad tree is allowed to created.
        /// </summary>
        public int maxdepth;

        /// <summary>
        /// The minimum number of shapes to be contained by a tile.
        /// </summary>
        public int mintricnt;

        /// <summary>
        /// The target number of shapes to be contained by a tile.
        /// </summary>
        public int tartricnt;

        /// <summary>
        /// The minimum number of shapes to be tested.
        /// </summary>
        public int minerror;
    }
}
