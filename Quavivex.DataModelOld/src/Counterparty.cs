using System;
using DataModelDictionaryBase = Quavivex.DataModelOld.Dictionaries.DataModelDictionaryBase;
using MajorFinancialInstitution = Quavivex.DataModelOld.Dictionaries.MajorFinancialInstitution;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Counterparty exposure row; the trailing comments give the column type each value is stored
    /// in.
    /// </summary>
    [Serializable]
    public class Counterparty
    {
        public int Ranking { get; set; } //INT SIGNED NOT NULL
        public Entity Entity { get; set; } //FK
        public MajorFinancialInstitution AffiliatedInstitution { get; set; } //FK
        /// <summary>
        /// DECIMAL(10,4) holds at most six integer digits and four decimals.
        /// </summary>
        public decimal? CounterpartyExposureNAVRatio { get; set; } //DECIMAL(10,4)
        /// <summary>
        /// Unsigned, so an exposure value can never be negative.
        /// </summary>
        public ulong CounterpartyExposureCurrencyValue { get; set; } //BIGINT UNSIGNED NOT NULL
        /// <summary>
        /// Collateral amounts are signed and nullable; null means no value given.
        /// </summary>
        public long? CollateralCash { get; set; } //BIGINT SIGNED
        public long? CollateralSecurities { get; set; } //BIGINT SIGNED
        public long? CollateralPosted { get; set; } //BIGINT SIGNED		
        public ulong? ReceivedLeverageAmount { get; set; } //BIGINT UNSIGNED
    }
}
