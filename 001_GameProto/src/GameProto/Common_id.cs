namespace GameProto
{
    /// <summary>
    /// Reward ids that stand for a currency rather than a map object.
    /// </summary>
    public enum Common_id
    {
        /// <summary>
        /// As DATA_TYPE.Diamond; rewards name gems by id 3 (ActivityTaskModel).
        /// </summary>
        Diamond = 3,
    }
}
