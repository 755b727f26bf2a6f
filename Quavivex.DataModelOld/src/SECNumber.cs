using Quavivex.DataModelOld.Enums;
using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 32.Related Persons (Item Details): SECNumber
    /// </summary>
    [Serializable]
    public class SECNumber
    {
        private SECNumberType _secNumberType;
        /// <summary>
        /// Nullable so an unset file number stays distinct from zero; RelatedPerson only
        /// reclassifies itself when this holds a value.
        /// </summary>
        private uint? _number;

        /// <summary>
        /// Form PF Structured Data Item: - 32.Related Persons (Item Details): SECNumberType
        /// </summary>
        public SECNumberType SECNumberType { get => _secNumberType; set => _secNumberType = value; }

        /// <summary>
        /// SEC file number. The value is unsigned integer to support the crystal report which does not render signed number directly.
        /// </summary>
        public uint? Number { get => _number; set => _number = value; }
    }
}
