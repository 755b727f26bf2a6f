using Quavivex.DataModelOld.Dictionaries;
using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 32.Related Persons (Item Details): RelatedPersonType
    /// </summary>
    [Serializable]
    public class RelatedPerson : FirmInfo
    {
        /// <summary>
        /// Backing field used in place of the inherited storage, so the base class setter logic
        /// never runs for this type.
        /// </summary>
        private uint? _crdNumber;
        private SECNumber _secNumber;

        /// <summary>
        /// CRD number of the related person. This class overrides the parent class setter behavior as follows:
        /// When you set a value, the value of this.RelatedPersonType is set to 'CommodityPoolOperator'.
        /// </summary>
        public override uint? CRDNumber
        {
            get
            {
                return _crdNumber;
            }
            set
            {
                _crdNumber = value;
                // Clearing the number leaves RelatedPersonType unchanged; it does not fall back to
                // the constructor default.
                if (value != null)
                {
                    RelatedPersonType = RelatedPersonType.CommodityPoolOperator;
                }
            }
        }

        /// <summary>
        /// SEC number of the related person. This class overrides the parent class setter behavior as follows:
        /// When you set a value with a number, the value of this.RelatedPersonType is set to 'SECRegisteredAdviserERAActiveFirm'.
        /// </summary>
        public override SECNumber SECNumber
        {
            get
            {
                return _secNumber;
            }
            set
            {
                _secNumber = value;
                // An SECNumber object with a null Number does not change the type, so only a real
                // file number marks the firm as SEC registered.
                if (value != null && value.Number != null)
                {
                    RelatedPersonType = RelatedPersonType.SECRegisteredAdviserERAActiveFirm;
                }
            }
        }

        /// <summary>
        /// Form PF Structured Data Item: - 32.Related Persons (Item Details): RelatedPersonType
        /// </summary>
        public RelatedPersonType RelatedPersonType { get; set; }

        /// <summary>
        /// Default constructor executing the following tasks:
        /// 1. Initializes related person type to 'RelyingAdviserSpecialPurposeVehicle'.
        /// </summary>
        public RelatedPerson()
        {
            // Default type applies until a CRD or SEC number is assigned; whichever setter runs
            // last decides the final type.
            RelatedPersonType = RelatedPersonType.RelyingAdviserSpecialPurposeVehicle;
        }
    }
}
