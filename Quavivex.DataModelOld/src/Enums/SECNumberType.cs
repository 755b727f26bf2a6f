namespace Quavivex.DataModelOld.Enums
{
    /// <summary>
    /// Form PF Structured Data Item: - 32.Related Persons (Item Details): SECNumberType
    /// </summary>
    public enum SECNumberType
    {
        /// <summary>
        /// Number type is "801"
        /// </summary>
        SECNumber801 = 0,

        /// <summary>
        /// Number type is "802"
        /// </summary>
        SECNumber802 = 1
    }
}
