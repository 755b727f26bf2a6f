namespace Quavivex.DataModelOld.Enums
{
    /// <summary>
    /// Form PF Structured Data Item: - 14.Non-US Derivatives (Item Details): SubType
    /// </summary>
    public enum DerivativeSubType
    {
        /// <summary>
        /// Derivative type is  'put'.
        /// </summary>
        Put = 0,

        /// <summary>
        /// Derivative type is  'call'.
        /// </summary>
        Call = 1,

        /// <summary>
        /// Derivative type is  'futures'.
        /// </summary>
        Futures = 2
    }
}
