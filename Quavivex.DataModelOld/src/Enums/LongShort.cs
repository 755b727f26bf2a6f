namespace Quavivex.DataModelOld.Enums
{
    /// <summary>
    /// Enum of long and short position types.
    /// </summary>
    public enum LongShort
    {
        /// <summary>
        /// Long.
        /// </summary>
        Long = 0,

        /// <summary>
        /// Short.
        /// </summary>
        Short = 1
    }
}
