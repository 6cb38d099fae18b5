namespace GameProto
{
    /// <summary>
    /// Map object kinds (MapObjectData.objectType) that the main screen treats apart.
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// A node of the base: it stays in place, and the last one on the board cannot be sold or
        /// removed.
        /// </summary>
        Node = 101,
    }
}
