/*
 * Holds one counterparty's ranking, entity, affiliated institution, exposure and collateral
 * figures as a plain serializable record with no logic of its own.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    [Serializable]
    public class Counterparty
    {
        public int Ranking { get; set; }
        public Entity Entity { get; set; }
        public MajorFinancialInstitution AffiliatedInstitution { get; set; }
        public Decimal? CounterpartyExposureNAVRatio { get; set; }
        /// <summary>
        /// Unsigned and non-nullable, so an unset exposure reads as zero and a negative amount
        /// cannot be stored.
        /// </summary>
        public UInt64 CounterpartyExposureCurrencyValue { get; set; }
        public Int64? CollateralCash { get; set; }
        public Int64? CollateralSecurities { get; set; }
        public Int64? CollateralPosted { get; set; }
        public UInt64? ReceivedLeverageAmount { get; set; }
    }
}
