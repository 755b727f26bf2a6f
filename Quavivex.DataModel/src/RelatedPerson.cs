/*
 * A FirmInfo whose RelatedPersonType follows the identifiers assigned to it. It starts as
 * RelyingAdviserSpecialPurposeVehicle. Assigning a CRD number with a value switches it to
 * CommodityPoolOperator. Assigning an SECNumber that has a number switches it to
 * SECRegisteredAdviserERAActiveFirm. The most recent such assignment wins.
 */
using System;

namespace Quavivex.DataModel
{
    [Serializable]
    public class RelatedPerson : FirmInfo
    {
        /// <summary>
        /// Backing fields are needed because the overridden setters also update RelatedPersonType.
        /// </summary>
        private uint? _crdNumber;
        private SECNumber _secNumber;

        public Dictionaries.RelatedPersonType RelatedPersonType { get; set; }

        public override uint? CRDNumber
        {
            get { return _crdNumber; }
            set 
            { 
                _crdNumber = value;
                // Assigning null stores it but does not reset the type.
                if (value.HasValue)
                    RelatedPersonType = Dictionaries.RelatedPersonType.CommodityPoolOperator;
            }
        }

        public override SECNumber SECNumber
        {
            get { return _secNumber; }
            set
            {
                _secNumber = value;
                if (value != null)
                {
                    // An SECNumber object whose Number is null is stored without changing the
                    // type.
                    if (value.Number.HasValue)
                        RelatedPersonType = Dictionaries.RelatedPersonType.SECRegisteredAdviserERAActiveFirm;
                }
            }
        }

        public RelatedPerson()
        {
            RelatedPersonType = Dictionaries.RelatedPersonType.RelyingAdviserSpecialPurposeVehicle;
        }
    }
}
