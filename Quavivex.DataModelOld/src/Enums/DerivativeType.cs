namespace Quavivex.DataModelOld.Enums
{
    /// <summary>
    /// Form PF Structured Data Item: - 14.Non-US Derivatives (Item Details): Type
    /// </summary>
    public enum DerivativeType
    {
        /// <summary>
        /// Derivative type is 'option'.
        /// </summary>
        Option = 0,

        /// <summary>
        /// Derivative type is 'future'.
        /// </summary>
        Future = 1,
    }
}
